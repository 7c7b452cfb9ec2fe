namespace AlraLio.Threading{
    /// <summary>
    /// A thread-safe wrapper for a boolean value.
    /// </summary>
    public class SynchronizedBoolean
    {
        public SynchronizedBoolean (bool bInitialValue)
        {
            m_lockObject = new object();
            Value = bInitialValue;
        }

        /// <summary>
        /// The wrapped boolean value.
        /// </summary>
        public bool Value 
        { 
            get 
            {
                return GetSetBoolean(null, false);
            } 
            set 
            {
                GetSetBoolean(value, false); 
            } 
        }


        /// <summary>
        /// Switch the boolean to false if it's true, do nothing otherwise.
        /// </summary>
        /// <returns> true if the switch took effect, false otherwise. </returns>
        public bool TurnTrueToFalse()
        {
            return GetSetBoolean(false, true);
        }

        /// <summary>
        /// Switch the boolean to true if it's false, do nothing otherwise.
        /// </summary>
        /// <returns> true if the switch took effect, false otherwise. </returns>
        public bool TurnFalseToTrue()
        {
            return GetSetBoolean(true, true);
        }



        /// <summary>
        /// Every read and write goes through one lock, so the compare-and-switch below is atomic
        /// with respect to other callers.
        /// </summary>
        private bool GetSetBoolean( object o , bool bCareAboutSwitch)
        {
            bool result;
            lock (m_lockObject)
            {
                // Returns from inside the lock; the lock is still released when leaving the block.
                if (bCareAboutSwitch) return SwitchAndSet( (bool) o);
                // A null argument means read only; a boolean argument means overwrite and return
                // the new value.
                result = GetSetBoolean(o);
            }
            return result;
        } // GetSetBoolean

        private bool GetSetBoolean( object o )
        {
            if( o != null)
            {
                m_bValue = ( (bool) o );
            }
            return m_bValue;
        }

        /// <summary>
        /// Returns false when the value already equals the target, so exactly one of several racing
        /// callers sees true.
        /// </summary>
        private bool SwitchAndSet( bool bNewValue )
        {
            if( bNewValue == m_bValue ) return false;

            m_bValue = bNewValue;
            return true;
        }

        private bool m_bValue;

        private object m_lockObject;
    }
}
