/*
 * Loads every image in one directory into a lookup by name and state. A file such as
 * button_pressed.png is split into name, state and extension, then stored under the lowercased
 * name and the enum member whose name matches the state part case-insensitively. GetImage
 * lowercases its key the same way and returns null when the name or state has no image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Reflection;

namespace GLib.Util
{
    public class GPictureDb
    {
        #region Attributes

        private Dictionary<string, Dictionary<Enum, Image>> m_db;
        private string m_path;
        private List<Enum> m_states;
        #endregion Attributes

        #region Contructors
        public GPictureDb(Enum anyState, string path)
        {
            m_db = new Dictionary<string, Dictionary<Enum, Image>>();

            m_states = new List<Enum>();
            // Only the type of anyState matters: its public static fields are the enum's members.
            foreach (FieldInfo fieldInfo in anyState.GetType().GetFields(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static))
            {
                m_states.Add((Enum)fieldInfo.GetValue(anyState));
            }

            m_path = path;

            LoadPictures();
        }
        #endregion Contructors

        #region Methods
        public Image GetImage(string key, Enum state)
        {
            try { return m_db[key.ToLower()][state]; }
            catch{}
            return null;
        }

        private void LoadPictures()
        {
            string[] files = Directory.GetFiles(m_path);
            foreach (string fileName in files)
            {
                string name = Path.GetFileName(fileName);
                string[] parts = name.Split(new char[] { '_', '.' });
                // Names with more or fewer than two separators, such as my_button_pressed.png, are
                // skipped.
                if (parts.Count() == 3)
                {
                    foreach (Enum state in m_states)
                    {
                        if (parts[1].ToLower() == state.ToString().ToLower())
                        {
                            try
                            {
                                // A new name has no entry yet, so the lookup throws and the catch
                                // block creates the inner map; a second file for the same name and
                                // state replaces the first image.
                                Dictionary<Enum, Image> value = m_db[parts[0].ToLower()];
                                value[state] = new Bitmap(fileName.Replace('\\', Path.DirectorySeparatorChar));
                                break;
                            }
                            catch
                            {
                                Dictionary<Enum, Image> value = new Dictionary<Enum, Image>();
                                value.Add(state, new Bitmap(fileName.Replace('\\', Path.DirectorySeparatorChar)));

                                m_db.Add(parts[0].ToLower(), value);
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion Methods
    }
}
