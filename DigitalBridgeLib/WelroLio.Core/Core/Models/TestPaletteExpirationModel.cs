using System;
using System.Collections.Generic;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Models
{
    [TestFixture]
    public class TestPaletteExpirationModel
    {
        [Test]
        public void PassedExpirationExpiresPaletteAndThoseMadeFromItOnce()
        {
            TestEventBus events = new TestEventBus();
            EventAggregatorWrapper eventAggregator = new EventAggregatorWrapper(events);
            PaletteListModel paletteList = new PaletteListModel(eventAggregator);
            Palette master = new Palette { ObjectId = "A1", Status = PaletteStatus.Available };
            Palette derived = new Palette { ObjectId = "B2", Status = PaletteStatus.Available, OriginalPaletteObjectIds = new List<string> { "a1" } };
            Palette other = new Palette { ObjectId = "C3", Status = PaletteStatus.Available };
            paletteList.AddPalettes(new IPalette[] { master, derived, other });
            PaletteExpirationModel model = new PaletteExpirationModel(paletteList, eventAggregator,
                new OptionsModel(new AppFileUtility(), new LogWrapper(null)), new DateTimeUtility(), new LogWrapper(null));
            string yesterday = new DateConverter1970().ConvertToSeconds(DateTime.Now.AddDays(-1)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            string tomorrow = new DateConverter1970().ConvertToSeconds(DateTime.Now.AddDays(1)).ToString(System.Globalization.CultureInfo.InvariantCulture);

            Assert.IsFalse(model.CheckExpirationWithDerived(master, tomorrow));
            Assert.IsTrue(model.CheckExpirationWithDerived(master, yesterday));
            Assert.IsFalse(model.CheckExpirationWithDerived(master, yesterday));

            Assert.AreEqual(PaletteStatus.Expired, master.Status);
            Assert.AreEqual(PaletteStatus.Expired, derived.Status);
            Assert.AreEqual(PaletteStatus.Available, other.Status);
            Assert.AreEqual(1, events.PublishedOf<PaletteSaveRequestedEventPayload>().Count);
            Assert.IsFalse(model.IsExpired(null));
        }
    }
}
