/*
 * Pairs an illuminant with an observer, so that colour values and conversions carry the viewing
 * condition they were computed under; both are fixed at construction.
 */
namespace Colorimetry
{
    public class ColorimetricCondition
    {
        private Illuminant illuminant;
        private Observer observer;

        public ColorimetricCondition(Illuminant illuminant, Observer observer)
        {
            this.illuminant = illuminant;
            this.observer = observer;
        }

        public Illuminant Illuminant
        {
            get { return illuminant; }
        }

        public Observer Observer
        {
            get { return observer; }
        }
    }
}
