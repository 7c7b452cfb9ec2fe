using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using NUnit.Framework;

namespace PrilaRo.Properties
{
    [TestFixture]
    public class TestResources
    {
        /// <summary>The designer class is internal to PrilaRo.Core.</summary>
        private static readonly System.Type ResourcesType = typeof(DalveRix).Assembly.GetType("PrilaRo.Properties.Resources");

        [Test]
        public void EveryStringOfTheDesignerClassHasItsText()
        {
            List<string> missing = ResourcesType.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(property => property.PropertyType == typeof(string) && property.GetValue(null) == null)
                .Select(property => property.Name).ToList();

            Assert.IsEmpty(missing);
        }

        [Test]
        public void ThePicturesTheCodeLoadsShipWithTheAssembly()
        {
            List<string> names = new List<string>();
            using (ResourceReader reader = new ResourceReader(ResourcesType.Assembly.GetManifestResourceStream("PrilaRo.Core.g.resources")))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    names.Add((string)entry.Key);
                }
            }

            CollectionAssert.IsSubsetOf(new[] { "prilaro/icon.ico", "views/resources/icon.png", "views/resources/i1pro2.png",
                "views/resources/iphonelarge.png", "views/resources/monitorlarge.png" }, names);
        }
    }
}
