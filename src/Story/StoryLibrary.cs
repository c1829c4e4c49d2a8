/*
 * Holds sixteen fixed gameplay tips, one per level, and exposes each through its own read-only
 * static property. The text lives in private static fields set by their initializers. Callers pick
 * a tip by property name, because there is no lookup by level number.
 */
namespace TitanTale.Story
{
    public static class StoryLibrary
    {
        /// <summary>
        /// Fields are private by default and are read only through the getters below, so nothing
        /// outside the class can replace a tip.
        /// </summary>
        static string level1Info="Try increasing your gold generation early.";
        static string level2Info="Use Horsemen to push back the enemy.";
        static string level3Info="Be careful of Medusa's gaze. She will turn your units to stone!";
        static string level4Info="Use God Powers to boost the power of your units.";
        static string level5Info="Beware of the Cyclops's area of effect damage.";
        static string level6Info="Try to max out your gold generation early!";
        static string level7Info="The Gods have granted you access to Ajax, Achilles, and a Catapult!";
        static string level8Info="If things are looking grim, remember your God powers can turn the tide of the fight.";
		static string level9Info = "Catapults do large amounts of area of effect damage. Use them to break up large groups of enemies";
		static string level10Info = "Your Archers now have the longest range.";
		static string level11Info = "Remember to grow your population space so you can create more units.";
		static string level12Info = "The Titans have come to defend the city!";
		static string level13Info = "Managing your power points correctly can mean the difference between winning and losing!";
		static string level14Info = "Don't break formation!";
		static string level15Info = "Beware the King of the Titans. He can stun your units.";
		static string level16Info = "Prepare for the end!";

		/// <summary>
		/// Each property returns the field with the same number; adding a level means adding both a
		/// field and a matching property.
		/// </summary>
		public static string Level1Info { get { return level1Info; } }
		public static string Level2Info { get { return level2Info; } }
		public static string Level3Info { get { return level3Info; } }
		public static string Level4Info { get { return level4Info; } }
		public static string Level5Info { get { return level5Info; } }
		public static string Level6Info { get { return level6Info; } }
		public static string Level7Info { get { return level7Info; } }
		public static string Level8Info { get { return level8Info; } }
		public static string Level9Info { get { return level9Info; } }
		public static string Level10Info { get { return level10Info; } }
		public static string Level11Info { get { return level11Info; } }
		public static string Level12Info { get { return level12Info; } }
		public static string Level13Info { get { return level13Info; } }
		public static string Level14Info { get { return level14Info; } }
		public static string Level15Info { get { return level15Info; } }
		public static string Level16Info { get { return level16Info; } }
    }
}
