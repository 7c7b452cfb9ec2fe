/*
 * Registry of observers keyed by the names "2" and "10", created on the first Get. Each name has a
 * single shared instance, which CMetryFilter.Get relies on when it matches by reference, and any
 * other name returns null.
 */
using System.Collections.Generic;

namespace Colorimetry
{
    public class Observer
    {
        private string name;
        private static Dictionary<string,Observer> observers;

        public static Observer Get(string name)
        {
            if (observers == null)
            {
                Init();
            }
            if (observers.ContainsKey(name))
            {
                return observers[name];
            }
            return null;
        }

        private Observer(string name)
        {
            this.name = name;

        }

        public string Name
        {
            get { return name; }
        }

        private static void Init()
        {
            observers = new Dictionary<string, Observer>();
            Add("2");
            Add("10");
        }

        private static void Add(string name)
        {
            observers.Add(name, new Observer(name));
        }


    }
}
