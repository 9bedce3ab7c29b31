/*
 * Base for VPN state objects: each change notification also records the calling member's name, so
 * callers can later ask whether that state ever changed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DALLELOR.UI {
    public abstract class VpnStatesChanges : INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;
        private readonly HashSet<string> _changedStates = new HashSet<string>();

        public bool VpnStateWasChanged(string stateName) {
            return _changedStates.Contains(stateName);
        }

        /// <summary>
        /// Names are only added, never removed, so VpnStateWasChanged stays true once set.
        /// </summary>
        protected virtual void OnVpnStateChanged([CallerMemberName] string callerMember = "") {
            _changedStates.Add(callerMember);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(callerMember));
        }
    }
}
