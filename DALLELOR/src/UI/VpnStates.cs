/*
 * Holds VPN status flags as boolean properties. Each calls the inherited OnVpnStateChanged with
 * its own property name, and only when the assigned value differs from the stored one. All flags
 * start false and are independent: setting one never clears another, so a caller that wants, for
 * example, exactly one of StateSecure and StateUnSecure true has to clear the other itself.
 * Assigning the same value again raises nothing, so a second notification for a flag needs its
 * value to change first.
 */
namespace DALLELOR.UI
{
    public class VpnStates : VpnStatesChanges
    {
        private bool _statusInitialize;
        /// <summary>
        /// Setting false before anything else raises nothing, since the field already starts false.
        /// </summary>
        public bool StatusInitialize
        {
            get { return _statusInitialize; }
            set
            {
                if (_statusInitialize != value)
                {
                    _statusInitialize = value;
                    // The name is written out as a literal, so renaming the property does not
                    // change the string passed on.
                    OnVpnStateChanged("StatusInitialize");
                }
            }
        }
        
        private bool _statusApiReadyToActivate;
        public bool StatusApiReadyToActivate
        {
            get { return _statusApiReadyToActivate; }
            set
            {
                if (_statusApiReadyToActivate != value)
                {
                    _statusApiReadyToActivate = value;
                    OnVpnStateChanged("StatusApiReadyToActivate");
                }
            }
        }

        private bool _statusApiConfiguringState;
        public bool StatusApiConfiguringState
        {
            get { return _statusApiConfiguringState; }
            set
            {
                if (_statusApiConfiguringState != value)
                {
                    _statusApiConfiguringState = value;
                    OnVpnStateChanged("StatusApiConfiguringState");
                }
            }
        }
        
        private bool _statusConfiguring;
        public bool StatusConfiguring
        {
            get { return _statusConfiguring; }
            set
            {
                if (_statusConfiguring != value)
                {
                    _statusConfiguring = value;
                    OnVpnStateChanged("StatusConfiguring");
                }
            }
        }
        
        private bool _stateDisconnected;
        /// <summary>
        /// Independent of StateSecure and StateUnSecure; all three can be true together unless
        /// callers reset them.
        /// </summary>
        public bool StateDisconnected
        {
            get { return _stateDisconnected; }
            set
            {
                if (_stateDisconnected != value)
                {
                    _stateDisconnected = value;
                    OnVpnStateChanged("StateDisconnected");
                }
            }
        }

        private bool _stateSecure;
        /// <summary>
        /// Has its own field and notification, separate from StateUnSecure.
        /// </summary>
        public bool StateSecure
        {
            get { return _stateSecure; }
            set
            {
                if (_stateSecure != value)
                {
                    _stateSecure = value;
                    OnVpnStateChanged("StateSecure");
                }
            }
        }

        private bool _stateUnSecure;
        public bool StateUnSecure
        {
            get { return _stateUnSecure; }
            set
            {
                if (_stateUnSecure != value)
                {
                    _stateUnSecure = value;
                    OnVpnStateChanged("StateUnSecure");
                }
            }
        }

        private bool _stateActivating;
        /// <summary>
        /// StateActivating is not cleared when StateActivated becomes true; each raises its own
        /// notification in the order the caller sets them.
        /// </summary>
        public bool StateActivating
        {
            get { return _stateActivating; }
            set
            {
                if (_stateActivating != value)
                {
                    _stateActivating = value;
                    OnVpnStateChanged("StateActivating");
                }
            }
        }

        private bool _stateActivated;
        public bool StateActivated
        {
            get { return _stateActivated; }
            set
            {
                if (_stateActivated != value)
                {
                    _stateActivated = value;
                    OnVpnStateChanged("StateActivated");
                }
            }
        }

        private bool _stateDeactivating;
        /// <summary>
        /// Tracks deactivation separately from StateActivated, which it does not reset.
        /// </summary>
        public bool StateDeactivating
        {
            get { return _stateDeactivating; }
            set
            {
                if (_stateDeactivating != value)
                {
                    _stateDeactivating = value;
                    OnVpnStateChanged("StateDeactivating");
                }
            }
        }

        private bool _stateNetworkDisconnected;
        /// <summary>
        /// The network flags are kept apart from the connection flags and notify under their own
        /// names.
        /// </summary>
        public bool StateNetworkDisconnected
        {
            get { return _stateNetworkDisconnected; }
            set
            {
                if (_stateNetworkDisconnected != value)
                {
                    _stateNetworkDisconnected = value;
                    OnVpnStateChanged("StateNetworkDisconnected");
                }
            }
        }

        private bool _stateNetworkActivating;
        public bool StateNetworkActivating
        {
            get { return _stateNetworkActivating; }
            set
            {
                if (_stateNetworkActivating != value)
                {
                    _stateNetworkActivating = value;
                    OnVpnStateChanged("StateNetworkActivating");
                }
            }
        }

        private bool _userInfoReceived;
        /// <summary>
        /// Once true, further true assignments raise nothing until it is set false again.
        /// </summary>
        public bool UserInfoReceived
        {
            get { return _userInfoReceived; }
            set
            {
                if (_userInfoReceived != value)
                {
                    _userInfoReceived = value;
                    OnVpnStateChanged("UserInfoReceived");
                }
            }
        }

        private bool _stateVpnMgrErrorTypeCannotConnectToAnyServer;
        /// <summary>
        /// Each of the three error types has its own flag, so more than one error can be flagged at
        /// once.
        /// </summary>
        public bool StateVpnMgrErrorTypeCannotConnectToAnyServer
        {
            get { return _stateVpnMgrErrorTypeCannotConnectToAnyServer; }
            set
            {
                if (_stateVpnMgrErrorTypeCannotConnectToAnyServer != value)
                {
                    _stateVpnMgrErrorTypeCannotConnectToAnyServer = value;
                    OnVpnStateChanged("StateVpnMgrErrorTypeCannotConnectToAnyServer");
                }
            }
        }

        private bool _stateVpnMgrErrorTypeServiceDisconnected;
        public bool StateVpnMgrErrorTypeServiceDisconnected
        {
            get { return _stateVpnMgrErrorTypeServiceDisconnected; }
            set
            {
                if (_stateVpnMgrErrorTypeServiceDisconnected != value)
                {
                    _stateVpnMgrErrorTypeServiceDisconnected = value;
                    OnVpnStateChanged("StateVpnMgrErrorTypeServiceDisconnected");
                }
            }
        }

		private bool _stateVpnMgrErrorTypeNoOpenVpnDriver;
		public bool StateVpnMgrErrorTypeNoOpenVpnDriver
		{
			get { return _stateVpnMgrErrorTypeNoOpenVpnDriver; }
			set
			{
				if (_stateVpnMgrErrorTypeNoOpenVpnDriver != value)
				{
					_stateVpnMgrErrorTypeNoOpenVpnDriver = value;
					OnVpnStateChanged("StateVpnMgrErrorTypeNoOpenVpnDriver");
				}
			}
		}

        private bool _openVpnStateChanged;
        /// <summary>
        /// To report a second change while it is already true, it has to be set false first, and
        /// that reset raises a notification of its own.
        /// </summary>
        public bool OpenVpnStateChanged
        {
            get { return _openVpnStateChanged; }
            set
            {
                if (_openVpnStateChanged != value)
                {
                    _openVpnStateChanged = value;
                    OnVpnStateChanged("OpenVpnStateChanged");
                }
            }
        }
    }
}
