/*
 * Keeps a connection string in step between a view and a model in both directions, and passes
 * instrument information from the model to the view. Edits made in the view go to the model, and
 * changes from the model go back to the view.
 */
namespace InstrumentUtility
{
    public class ConnectionInformationPresenter
    {
        private readonly IConnectionInformationView view;
        private readonly IConnectionInformationModel model;

        public ConnectionInformationPresenter( IConnectionInformationView view, IConnectionInformationModel model )
        {
            this.view = view;
            this.model = model;

            // The subscriptions are made inside the constructor, so both arguments must be ready
            // before construction. Nothing in this class ever unsubscribes.
            AttachListeners();
        }

        private void AttachListeners()
        {
            view.ConnectionStringChanged += OnUIConnectionStringChanged;
            model.ConnectionStringChanged += OnModelConnectionStringChanged;
            model.InstrumentInformationChanged += OnInstrumentInformationData;
        }

        private void OnInstrumentInformationData( InstrumentInformationData data )
        {
            view.SetInstrumentInformationData( data );
        }

        private void OnModelConnectionStringChanged( string str )
        {
            view.SetConnectionString( str );
        }

        private void OnUIConnectionStringChanged( string str )
        {
            model.SetConnectionString( str );
        }
    }
}
