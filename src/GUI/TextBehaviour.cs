using System;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace TitanTale.GUI
{
    /// <summary>
    /// Helpers for measuring and wrapping text with a SpriteFont.
    /// </summary>
    class TextBehaviour
    {
        public TextBehaviour()
        {

        }

        /// <summary>
        /// Call this function each time you need to wrap your text to display
        /// </summary>
        /// <param name="spriteFont">SpriteFont: The spriteFont you will be using for the string to wrap</param>
        /// <param name="text">String: The text you need to prepare for wrapping</param>
        /// <param name="maxLength">Float: The maximum width of a line</param>
        public string WrapText(SpriteFont spriteFont, string text, float maxLength)
        {
            string[] words = text.Split(' ');
            StringBuilder stringBuilder = new StringBuilder();
            float length = 0;
            float spaceWidth = spriteFont.MeasureString(" ").X;
            foreach (string word in words)
            {
                Vector2 size = spriteFont.MeasureString(word);
                // Strict less-than, so a word that exactly fills the width wraps. A single word
                // wider than maxLength is placed alone on its own line, which still overflows.
                if (length + size.X < maxLength)
                {
                    // Every word, including the last, is followed by a space, and a wrapped line
                    // begins with "\n", so the first output line can be empty.
                    stringBuilder.Append(word + " ");
                    length += size.X + spaceWidth;
                }
                else
                {
                    stringBuilder.Append("\n" + word + " ");
                    length = size.X + spaceWidth;
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns the length you need to measure
        /// </summary>
        /// <param name="font">Specific font you wish to measure by</param>
        /// <param name="text">String you wish to measure</param>
        public Vector2 StringLength(SpriteFont font, string text)
        {
            return font.MeasureString(text);
        }

        /// <summary>
        /// Returns part of a string after a specific string
        /// </summary>
        /// <param name="name">String you wish to split</param>
        /// <param name="word">Word you wish to find after, including what is surrounding it. I.E(\n)</param>
        public string SplitName(string name, string word)
        {
            string[] parts = new string[2];

            // Word is matched as plain text, as Contains does. Only the text between the first and
            // second match is returned; for example, "a\nb\nc" split on "\n" gives "b".
            if (name.Contains(word))
            {
                parts = System.Text.RegularExpressions.Regex.Split(name, System.Text.RegularExpressions.Regex.Escape(word));
                name = parts[1];
            }

            return name;
        }
    }
}
