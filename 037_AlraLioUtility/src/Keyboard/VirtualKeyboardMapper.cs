using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;

namespace AlraLio.Utility.Keyboard
{
    /// <summary>
    /// Class that will allow physical key strokes to be simulated using virtual keyboard events..
    /// </summary>
    public class VirtualKeyboardMapper
    {
        // const from the Win32 API KEYEVENTF
        private const int KEYEVENTF_KEYDOWN = 0x0000;
        private const int KEYEVENTF_KEYUP = 0x0002;
        private const int KEYEVENTF_EXTENDEDKEY = 0x0001;

		// Virtual Keycodes defined in winuser.h
        private const byte SHIFT = 0x10;
        private const byte CONTROL = 0x11;
        private const byte ALT = 0x12;
        private const byte CAPS_LOCK = 0x14;
		private const byte VK_RETURN = 0x0D;

        // Instance data...
        private Hashtable m_mapNameToKeyCode;

        #region Platform Invoke-ish Methods

        [DllImport("user32", EntryPoint="MapVirtualKeyEx")]
        private static extern int MapVirtualKeyExA( int uCode, int uMapType, int dwhkl );
        [DllImport("user32", EntryPoint="LoadKeyboardLayout")]
        private static extern int LoadKeyboardLayoutA( string pwszKLID, int flags );
        [DllImport("user32", EntryPoint="UnloadKeyboardLayout")]
        private static extern int UnloadKeyboardLayout( int HKL );
        [DllImport("user32", EntryPoint="ActivateKeyboardLayout")]
        private static extern int ActivateKeyboardLayout( int HKL, int flags );
        [DllImport("user32", EntryPoint="GetKeyboardLayout")]
        private static extern int GetKeyboardLayout(int dwLayout);
        [DllImport("user32", EntryPoint="ToUnicode")]
        private static extern int ToUnicode( int wVirtKey, int wScanCode, byte[] lpKeyState, 
                                             [MarshalAs(UnmanagedType.LPWStr)] 
                                             StringBuilder pwszBuff, 
                                             int cchBuff, int wFlags );
        // This is dependent on the layout
        [DllImport("user32", EntryPoint="MapVirtualKey")]
		private static extern int MapVirtualKeyA( int wCode, int wMapType );
        [DllImport("user32", EntryPoint="keybd_event")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);


        /// <summary>The VkKeyScan function translates a character to the corresponding 
        /// virtual-key code and shift state for the current keyboard.
        /// </summary>
        /// <param name="bChar">Character to be translated into a virtual-key code.</param>
        /// <returns>
        /// If the function succeeds, the low-order byte of the return 
        /// value contains the virtual-key code and the high-order byte contains the shift state, 
        /// which can be a combination of the following flag bits. If the function finds no key 
        /// that translates to the passed character code, both the low-order and high-order bytes 
        /// contain ?1.
        /// 
        /// The shift state bit flags:
        /// -----------------------------------
        /// 
        /// Shift bit value - Key Combinations 
        ///           0 - Unshifted  
        ///           1 - Shift 
        ///           2 - Ctrl 
        ///           4 - Alt 
        ///
        /// </returns>
        [ DllImport ( "user32", EntryPoint="VkKeyScan" ) ] 
        private static extern short VkKeyScanA( byte bChar );

        [ DllImport ( "user32", EntryPoint="GetKeyState" ) ] 
		public static extern short GetKeyState(int nVirtKey);
        #endregion

        #region Constructors

        public VirtualKeyboardMapper()
        {
            m_mapNameToKeyCode = new Hashtable();
        }

        #endregion Constructors.

        #region Public Methods
        /// <summary>
        /// Returns the characters produced by each key with no modifier, with Shift, and with
        /// Ctrl+Alt, and records each character's virtual key code for PressAndReleaseKey.
        /// </summary>
        public virtual KeyboardMap BuildKeyboard( byte[] arrKeys )
        {
            if ( arrKeys == null )
                throw new ArgumentNullException( "arrKeys" );

            m_mapNameToKeyCode.Clear();

            ArrayList arlScanCodes = new ArrayList();

            //save current layout to restore after 
            int iCurrentLayout = GetKeyboardLayout(0);

            //during remapping, the english layout was set since it includes everything we need on the keyboard
            try
            {
                // US English layout ("00000409") is loaded so every requested character maps to a
                // scan code; flag 1 activates it.
                int iEnglishKeyboardLayout = LoadKeyboardLayoutA( "00000409", 0x00000001 );
                for ( int j = 0; j < arrKeys.Length; j++ )
                    arlScanCodes.Add( MapVirtualKeyExA( VkKeyScanA( (byte)arrKeys[j] ),
                                                           MAP.MAPVK_VK_TO_VSC,
                                                           iEnglishKeyboardLayout) );

                // The finally block restores the original layout even if mapping throws; the
                // English layout is unloaded only on success.
                UnloadKeyboardLayout( iEnglishKeyboardLayout );
            }
            finally
            {
                // Flag 8 reorders the restored layout back to the front.
                ActivateKeyboardLayout(iCurrentLayout, 0x00000008);
            }

            return new KeyboardMap( 
                BuildKeyboardKeySet( arlScanCodes, EKeyboardCombination.NORMAL ),
                BuildKeyboardKeySet( arlScanCodes, EKeyboardCombination.SHIFT ),
                BuildKeyboardKeySet( arlScanCodes, EKeyboardCombination.CONTROL_ALT )
                );


        }


        /// <summary>
        /// Builds one string per scan code under the given modifier state; later sets overwrite
        /// earlier name-to-code entries when characters repeat.
        /// </summary>
        private string[] BuildKeyboardKeySet( ArrayList alScanCodes,
                                              EKeyboardCombination eKeyCombination
                                             )
        {
            ArrayList arlKeyAsString = new ArrayList();
            StringBuilder buff = null;
            // ToUnicode reads the high bit (0x80) of each entry as "key down", so only the
            // modifiers set below are pressed.
            byte[] lpKeyState = new byte[256];

            if ( eKeyCombination == EKeyboardCombination.SHIFT )
                lpKeyState[ SHIFT ] |= 0x80;
            else if ( eKeyCombination == EKeyboardCombination.CONTROL_ALT )
            {
                lpKeyState[ CONTROL ] |= 0x80;
                lpKeyState[ ALT ] |= 0x80;
            }

            for ( int j = 0; j < alScanCodes.Count; j++ )
            {
                buff = new StringBuilder( 256 ); // buffer is filled on call

                // Convert the scan codes back into the real character codes...
                int iVirtualCode = MapVirtualKeyA( (int)alScanCodes[ j ], MAP.MAPVK_VSC_TO_VK );

                // The scan code is shifted into the high word as ToUnicode expects.
                int iResult = ToUnicode( iVirtualCode, ( (int)alScanCodes[ j ] ) << 16, 
                    // that last part is the mapping.
                                         lpKeyState, buff, buff.Capacity, 0 );

                // We want the whole string built, but we will just take the first character...
                if ( iResult > 1 )
                {
                    // When more than one character comes back, the first is dropped and the rest
                    // kept.
                    arlKeyAsString.Add( buff.ToString( 1, buff.Length - 1 ) );
                }
                else
                {
                    arlKeyAsString.Add( buff.ToString() );
                }

                // map key to this code as well.
                m_mapNameToKeyCode[ arlKeyAsString[ j ] ] = iVirtualCode;
            }

            return (string[])arlKeyAsString.ToArray( typeof( string ) );
        }

        /// <summary>
        /// Press and then release a single key - with any combination type we are using...
        /// </summary>
        /// <param name="strKeyValue"></param>
        /// <param name="keyCombo"></param>
        public virtual void PressAndReleaseKey( string strKeyValue, EKeyboardCombination keyCombo )
        {
            // Throws if the key name was never produced by BuildKeyboard, since the lookup returns
            // null and the cast fails.
            byte bMappedKey = (byte) ((int) m_mapNameToKeyCode[ strKeyValue ]) ;

            // Press modifier key(s)...
            if( keyCombo == EKeyboardCombination.SHIFT )
                    keybd_event(
                        SHIFT, 0x45, // virtual key code (scan code?) to simulate.
                        KEYEVENTF_KEYDOWN, 0 );
            else if( keyCombo == EKeyboardCombination.CONTROL_ALT )
            {
                keybd_event(
                    CONTROL, 0x45,
                    KEYEVENTF_KEYDOWN, 0 );
                keybd_event(
                    ALT, 0x45,
                    KEYEVENTF_KEYDOWN, 0 );
            }
    
            // Press the main key...
            keybd_event(
                bMappedKey, // virtual key code (scan code?) to simulate.
                0x45, // key scan 
                KEYEVENTF_KEYDOWN, // flags that indicate it is being pressed...
                0 // don't need info at the moment
            );
    
            // Release the main key...
            keybd_event(
                bMappedKey, // virtual key code (scan code?) to simulate.
                0x45, 
                KEYEVENTF_KEYUP, 
                0 // don't need info at the moment
            );

            // Release modifier key(s)...
            if( keyCombo == EKeyboardCombination.SHIFT )
                keybd_event(
                    SHIFT, 0x45, // virtual key code (scan code?) to simulate.
                    KEYEVENTF_KEYUP, 0 );
            else if( keyCombo == EKeyboardCombination.CONTROL_ALT )
            {
                keybd_event(
                    CONTROL, 0x45,
                    KEYEVENTF_KEYUP, 0 );
                keybd_event(
                    ALT, 0x45,
                    KEYEVENTF_KEYUP, 0 );
            }
        }

        /// <summary>
        /// Returns whether caps lock was on, so a caller can switch it back on afterwards.
        /// </summary>
        public virtual bool SetCapsLockOff()
        {
            int iState = GetKeyState(CAPS_LOCK) ;
            // The low bit of GetKeyState is the toggle state; the high bit would only mean the key
            // is being held.
            bool bCapsOn = ( ( iState & 1 ) == 1 );
            
            if ( bCapsOn )
                SetCapsLock( false );

            return bCapsOn;
        }

		public virtual void SimulateEnterKeyStroke()
		{
			keybd_event(VK_RETURN, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
			keybd_event(VK_RETURN, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
		}
		
		public virtual void SetCapsLockOn()
        {
            SetCapsLock( true);
        }

        /// <summary>
        /// Toggles caps lock with a simulated key press when its current state
        /// (the lowest bit of the key state) differs from the requested one.
        /// </summary>
        private void SetCapsLock( bool bState )
        {
            int iState = GetKeyState(CAPS_LOCK);

                if (  ( bState && ( ( iState & 1 ) == 0 ) ) ||
                    ( !bState && ( ( iState & 1 ) == 1 ) ) )
                {
                    // A full press-and-release toggles caps lock once; it is only sent when the
                    // current state differs, so repeated calls do not flip it back.
                    keybd_event(CAPS_LOCK, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
                    keybd_event(CAPS_LOCK, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                }
        }
        #endregion
   }
}
