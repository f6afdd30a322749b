// Stand-in for Unity's Resources (engine stand-in, not Unity's code). Resources.Load(path) reads
// Resources/<path>.txt beside the running assembly: a view in this plain format:
//   first line:  the root's name, optionally followed by ": Comp, Comp"
//   other lines: a child's path below the root and its components, e.g. "root/title: Text"
//                (parents along the path are made as needed; components by type name)
// Blank lines and lines starting with '#' are skipped. The result is a prefab outside the scene;
// Object.Instantiate brings a copy into the scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (!File.Exists(file)) return null;
            var lines = File.ReadAllLines(file).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).ToArray();
            GameObject root = null;
            foreach (var line in lines)
            {
                int colon = line.IndexOf(':');
                string name = (colon < 0 ? line : line.Substring(0, colon)).Trim();
                GameObject go;
                if (root == null)
                {
                    go = root = new GameObject(name, false);
                }
                else
                {
                    Transform t = root.transform;
                    foreach (var part in name.Split('/'))
                    {
                        Transform next = t.Find(part);
                        if (next == null)
                        {
                            next = new GameObject(part, false).transform;
                            next.SetParent(t, false);
                        }
                        t = next;
                    }
                    go = t.gameObject;
                }
                if (colon < 0) continue;
                foreach (var comp in line.Substring(colon + 1).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
                {
                    go.AddComponent(FindComponentType(comp));
                }
            }
            return root;
        }

        static Type FindComponentType(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => a.GetTypes())
                .First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
        }
    }
}
