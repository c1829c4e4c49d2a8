/*
 * Shows the chapter map as one layer holding one sprite at the origin. Unlike the playable levels,
 * it sets no map bar textures and does not override GatherLevelData.
 */
using Microsoft.Xna.Framework;
using TitanTale;
using TitanTale.CameraData;
using TitanTale.NeededAssets;

namespace TitanTale.Levels
{
    /// <summary>
    /// Chapter Select displays the chapter map.
    /// </summary>
    class ChapterSelect : Level
    {
        public override void Initialize()
        {
            base.Initialize();

            #region BaseLayer
            layers = new System.Collections.Generic.List<Layer>()
            {
                new Layer(1f, false)
            };
            #endregion

            #region Level Tile Images
            layers[0].Sprites.Add(new Sprite(TextureLibrary.Instance.ChapterMap, Vector2.Zero));
            #endregion
        }
    }
}
