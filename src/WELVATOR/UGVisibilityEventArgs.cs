/*
 * Event data mapping each menu item to the action to take on it.
 */
using System;
using System.Collections.Generic;

namespace WELVATOR
{
    public class UGVisibilityEventArgs : EventArgs
    {
        public Dictionary<UGMenuItems, UGMenuItemsActions> ItemsActions = new Dictionary<UGMenuItems, UGMenuItemsActions>();
    }
}
