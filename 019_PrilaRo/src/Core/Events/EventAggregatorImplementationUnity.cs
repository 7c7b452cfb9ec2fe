/*
 * Wraps the event aggregator so callers subscribe, unsubscribe and publish by payload type alone.
 * Each call looks up the CompositePresentationEvent keyed by the payload type, so a subscriber and
 * a publisher meet only when they use the same TPayloadType. Both Publish overloads catch
 * InvalidOperationException and log it at error level instead of passing it to the caller; any
 * other exception still propagates.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;


namespace PrilaRo.Core.Events
{
    public class EventAggregatorImplementationUnity : IEventAggregatorImplementationUnity
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly ILogger _logger;

        #region CTor

        public EventAggregatorImplementationUnity(IEventAggregator eventAggregator, ILogger logger)
        {
            _eventAggregator = eventAggregator;
            _logger = logger;
        }

        #endregion

        #region IEventAggregatorWrapper Members

        public void Subscribe<TPayloadType>(Action<TPayloadType> listener)
        {
            // Only the listener is passed, so the library's default threading and
            // reference-keeping options apply to this subscription.
            _eventAggregator.GetEvent<CompositePresentationEvent<TPayloadType>>().Subscribe(listener);
        }

        public void Unsubscribe<TPayloadType>(Action<TPayloadType> listener)
        {
            _eventAggregator.GetEvent<CompositePresentationEvent<TPayloadType>>().Unsubscribe(listener);
        }

        public void Publish<TPayloadType>(TPayloadType payload)
        {
            try
            {
                _eventAggregator.GetEvent<CompositePresentationEvent<TPayloadType>>().Publish(payload);
            }
            catch (InvalidOperationException ex)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.ErrorFormat("Error publishing event {0}:{1}{2}", typeof(TPayloadType).Name, Environment.NewLine, ex);
                }
            }
        }

        public void Publish<TPayloadType>()
        {
            try
            {
                // The payload sent is default(TPayloadType), so reference-type payloads arrive as
                // null and value types arrive as their zero value.
                _eventAggregator.GetEvent<CompositePresentationEvent<TPayloadType>>().Publish(default(TPayloadType));
            }
            catch (InvalidOperationException ex)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.ErrorFormat("Error publishing event {0}:{1}{2}", typeof(TPayloadType).Name, Environment.NewLine, ex);
                }
            }
        }

        #endregion
    }
}
