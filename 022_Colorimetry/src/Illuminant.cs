/*
 * Registry of named illuminants, built lazily on the first Get with four names. Each name maps to
 * one shared instance, so callers may compare instances by reference. Unknown names yield null,
 * and names match case-sensitively.
 */
using System.Collections.Generic;

namespace Colorimetry
{
    public class Illuminant
    {
        private string name;
        private static Dictionary<string,Illuminant> illuminants;

        public static Illuminant Get(string name)
        {
            if (illuminants == null)
            {
                Init();
            }
            if (illuminants.ContainsKey(name))
            {
                return illuminants[name];
            }
            return null;
        }

        private Illuminant(string name)
        {
            this.name = name;

        }

        public string Name
        {
            get { return name; }
        }

        private static void Init()
        {
            illuminants = new Dictionary<string, Illuminant>();
            Add("A");
            Add("C");
            Add("D50");
            Add("D65");
        }

        private static void Add(string name)
        {
            illuminants.Add(name, new Illuminant(name));
        }


    }
}
