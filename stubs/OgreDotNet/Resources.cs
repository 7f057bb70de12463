// Stand-in for OgreDotNet's resource classes (the Ogre renderer is not available here):
// resources.cfg and .material scripts are read for real; logs write to their files.
using System;
using System.Collections.Generic;
using System.IO;

namespace OgreDotNet
{
    public class ResourceGroupManager
    {
        public const string DEFAULT_RESOURCE_GROUP_NAME = "General";

        private static ResourceGroupManager singleton;
        internal List<KeyValuePair<string, string>> locations = new List<KeyValuePair<string, string>>();

        internal static void Reset()
        {
            singleton = new ResourceGroupManager();
        }

        public static ResourceGroupManager getSingleton()
        {
            if (singleton == null)
            {
                Reset();
            }
            return singleton;
        }

        internal void AddResourceLocation(string path, string type, string group)
        {
            // Locations of any type other than FileSystem, such as Zip, are dropped without a
            // message in this stub, while Ogre opens Zip archives as resource locations and throws
            // when it has no archive factory for the type.
            if (type == "FileSystem")
            {
                locations.Add(new KeyValuePair<string, string>(path, group));
            }
        }

        /// <summary>
        /// Reads the .material scripts found in each folder location; a folder that is missing
        /// throws, as in Ogre.
        /// </summary>
        public void initialiseAllResourceGroups()
        {
            foreach (KeyValuePair<string, string> location in locations)
            {
                // Only .material scripts are read in this stub, whereas Ogre's initialisation also
                // parses the other script kinds it has loaders for, such as particle, overlay,
                // font and compositor scripts, in the same locations.
                string[] scripts = Directory.GetFiles(location.Key, "*.material");
                Array.Sort(scripts, StringComparer.Ordinal);
                foreach (string script in scripts)
                {
                    MaterialScript.Parse(File.ReadAllLines(script), location.Value);
                }
            }
        }
    }

    public class Initialiser
    {
        /// <summary>
        /// Reads Ogre's resources.cfg format: "[Group]" lines, then "Type=Path" lines with paths
        /// relative to the working directory. A missing file throws.
        /// </summary>
        public static void SetupResources(string fileName)
        {
            string group = ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    group = line.Substring(1, line.Length - 2);
                }
                else if (line.Length > 0 && !line.StartsWith("#") && line.IndexOf('=') > 0)
                {
                    int split = line.IndexOf('=');
                    ResourceGroupManager.getSingleton().AddResourceLocation(line.Substring(split + 1).Trim(), line.Substring(0, split).Trim(), group);
                }
            }
        }
    }

    /// <summary>
    /// Reads "material NAME" blocks with their technique, pass and texture_unit blocks and their
    /// "texture NAME" lines; everything else in a script is passed over.
    /// </summary>
    internal static class MaterialScript
    {
        internal static void Parse(string[] lines, string group)
        {
            Stack<string> blocks = new Stack<string>();
            string pending = null;
            MaterialData material = null;
            TechniqueData technique = null;
            PassData pass = null;
            TextureUnitData unit = null;
            foreach (string raw in lines)
            {
                string line = raw;
                int comment = line.IndexOf("//");
                if (comment >= 0)
                {
                    line = line.Substring(0, comment);
                }
                string[] tokens = line.Replace("{", " { ").Replace("}", " } ").Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                int i = 0;
                while (i < tokens.Length)
                {
                    if (tokens[i] == "{")
                    {
                        blocks.Push(pending);
                        pending = null;
                        i++;
                        continue;
                    }
                    if (tokens[i] == "}")
                    {
                        if (blocks.Count > 0)
                        {
                            blocks.Pop();
                        }
                        i++;
                        continue;
                    }
                    List<string> words = new List<string>();
                    while (i < tokens.Length && tokens[i] != "{" && tokens[i] != "}")
                    {
                        words.Add(tokens[i++]);
                    }
                    string parent = blocks.Count > 0 ? blocks.Peek() : "";
                    pending = "other";
                    if (words[0] == "material" && parent == "" && words.Count > 1)
                    {
                        material = null;
                        if (!MaterialManager.GetSingleton().materials.ContainsKey(words[1]))
                        {
                            material = new MaterialData(words[1], group);
                            MaterialManager.GetSingleton().materials.Add(words[1], material);
                        }
                        pending = material == null ? "other" : "material";
                    }
                    else if (words[0] == "technique" && parent == "material")
                    {
                        technique = new TechniqueData();
                        technique.parent = material;
                        material.techniques.Add(technique);
                        pending = "technique";
                    }
                    else if (words[0] == "pass" && parent == "technique")
                    {
                        pass = technique.CreatePass();
                        pending = "pass";
                    }
                    else if (words[0] == "texture_unit" && parent == "pass")
                    {
                        unit = new TextureUnitData();
                        unit.name = words.Count > 1 ? words[1] : "";
                        pass.AddUnit(unit);
                        pending = "texture_unit";
                    }
                    else if (words[0] == "texture" && parent == "texture_unit" && words.Count > 1)
                    {
                        unit.textureName = words[1];
                    }
                }
            }
        }
    }

    public class LogManager
    {
        private static LogManager singleton;

        internal static void Reset()
        {
            singleton = new LogManager();
        }

        public static LogManager Singleton
        {
            get
            {
                if (singleton == null)
                {
                    Reset();
                }
                return singleton;
            }
        }

        public Log createLog(string name, bool defaultLog, bool debuggerOutput)
        {
            // The defaultLog argument is ignored and the log is not kept by the manager in this
            // stub, whereas Ogre's LogManager registers each created log by name and makes it the
            // default log when asked to or when it is the first one made.
            return new Log(name, debuggerOutput, false);
        }
    }

    public class TextureManager
    {
        private static TextureManager instance;
        internal int defaultNumMipmaps = 5;

        internal static void Reset()
        {
            instance = new TextureManager();
        }

        public static TextureManager Instance
        {
            get
            {
                if (instance == null)
                {
                    Reset();
                }
                return instance;
            }
        }

        public void SetDefaultNumMipmaps(int num)
        {
            defaultNumMipmaps = num;
        }
    }
}
