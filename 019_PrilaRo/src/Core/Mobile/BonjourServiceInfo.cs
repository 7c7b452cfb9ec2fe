/*
 * Wraps the browse and resolve data of one discovered Bonjour service and exposes entries of its
 * TXT record as properties. The "controllers" entry is split once, at construction, into a
 * capability list that the Supports* properties test for membership. Other properties read the TXT
 * record on each access and return null when the key is absent. The display profile setters write
 * back into that same TXT record dictionary.
 */
using System;
using System.Collections.Generic;
using MobileCommunications;

namespace PrilaRo.Core.Mobile
{
    public class BonjourServiceInfo : IBonjourServiceInfo
    {
        private List<string> _controllers;

        public BonjourServiceInfo(IBrowseData browseData, IResolveData resolveData)
        {
            BrowseData = browseData;
            ResolveData = resolveData;
            InitControllers(resolveData);
        }

        private void InitControllers(IResolveData resolveData)
        {
            _controllers = new List<string>();

            string controllersText;
            // A missing key or a null value leaves the list empty, so every Supports* property
            // returns false.
            if (resolveData.TxtRecord.TryGetValue("controllers", out controllersText) && controllersText != null)
            {
                // For example, "session,,bridgecmyk" yields "session" and "bridgecmyk". Entries
                // are not trimmed, so " bridgecmyk" with a leading space would not match.
                _controllers.AddRange(controllersText.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        #region IBonjourServiceInfo Members

        public IBrowseData BrowseData { get; private set; }
        public IResolveData ResolveData { get; private set; }

        private bool HasCapability(string keyName)
        {
            // This is an exact, case-sensitive match using default string equality.
            return _controllers.Contains(keyName);
        }

        public bool SupportsSessionManagement
        {
            get { return HasCapability("session"); }
        }

        public bool SupportsReceivingBridgeCmykValues
        {
            get { return HasCapability("bridgecmyk"); }
        }

        public bool SupportsDisplayCalibration
        {
            get { return HasCapability("displaycalibration"); }
        }

        public string DeviceName
        {
            get
            {
                string name;
                return ResolveData.TxtRecord.TryGetValue("LocalName", out name) ? name : null;
            }
        }
        public override string ToString()
        {
            // Returns null when the TXT record has no LocalName entry.
            return DeviceName;
        }

        public string AppName
        {
            get
            {
                string value;
                return ResolveData.TxtRecord.TryGetValue("AppName", out value) ? value : null;
            }
        }

        public string DisplayProfileName
        {
            get
            {
                string name;
                return ResolveData.TxtRecord.TryGetValue("displayProfileName", out name) ? name : null;
            }
            // The value is written into the resolve data's TXT record, so the getter returns it
            // from then on.
            set { ResolveData.TxtRecord["displayProfileName"] = value; }
        }
        public string DisplayProfileCreatedDate
        {
            get
            {
                string name;
                return ResolveData.TxtRecord.TryGetValue("displayProfileDate", out name) ? name : null;
            }
            set { ResolveData.TxtRecord["displayProfileDate"] = value; }
        }

        public string HostName
        {
            get { return ResolveData.HostName; }
        }

        public ushort Port
        {
            get { return ResolveData.Port; }
        }

        #endregion
    }
}
