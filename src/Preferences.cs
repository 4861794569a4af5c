using UnityEngine;

namespace Dalnoren
{
    public static class Preferences
    {
        /// <summary>
        /// The values are ordered so that SceneLoader can compare them with &gt;.
        /// </summary>
        public enum Progress
        {
            None = 0,
            Game1 = 1,
            Game2 = 2,
            Game3 = 3,
            Game4 = 4,
            Game5 = 5,
            Game6 = 6,
            Epilogue = 7
        }
        
        /// <summary>
        /// Stored as an int under the "LevelProgress" key. Returns None when nothing has been saved
        /// yet.
        /// </summary>
        public static Progress LevelProgress
        {
            get { return (Progress) PlayerPrefs.GetInt("LevelProgress", 0); }
            set { PlayerPrefs.SetInt("LevelProgress", (int) value); }
        }
        
        /// <summary>
        /// Stored as an int under the "Locale" key. Returns 0 when nothing has been saved yet.
        /// </summary>
        public static Locale Locale
        {
            get { return (Locale) PlayerPrefs.GetInt("Locale", 0); }
            set { PlayerPrefs.SetInt("Locale", (int) value); }
        }
    }
}
