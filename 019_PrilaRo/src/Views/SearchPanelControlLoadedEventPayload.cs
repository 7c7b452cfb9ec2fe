/*
 * Immutable event payload that carries the search panel view whose control has loaded, set once in
 * the constructor.
 */
using WelroLio.Core;

namespace PrilaRo.Views
{
    [IsImmutableAttribute]
    public class SearchPanelControlLoadedEventPayload
    {
        public SearchPanelControlLoadedEventPayload(ISearchPanelView searchPanelView)
        {
            SearchPanelView = searchPanelView;
        }

        public ISearchPanelView SearchPanelView { get; private set; }
    }
}
