/*
 * The five events are implemented explicitly, so they can be reached only through a
 * _DVallerixEvents_Event reference, not through the provider type itself. Each add or remove
 * accessor only passes the handler on, so keeping the subscriber list is the job of the provider's
 * own add_ and remove_ methods.
 */
namespace GalroRia
{
    /// <summary>
    /// Joins the events of _DVallerixEvents_Event to the add_ and remove_ methods of the provider.
    /// </summary>
    internal sealed partial class _DVallerixEvents_EventProvider
    {
        event _DVallerixEvents_OnSalesArriveEventHandler _DVallerixEvents_Event.OnSalesArrive
        {
            add { this.add_OnSalesArrive(value); }
            remove { this.remove_OnSalesArrive(value); }
        }

        event _DVallerixEvents_OnTerminalUpdateEventHandler _DVallerixEvents_Event.OnTerminalUpdate
        {
            add { this.add_OnTerminalUpdate(value); }
            remove { this.remove_OnTerminalUpdate(value); }
        }

        event _DVallerixEvents_OnTableReceivedEventHandler _DVallerixEvents_Event.OnTableReceived
        {
            add { this.add_OnTableReceived(value); }
            remove { this.remove_OnTableReceived(value); }
        }

        event _DVallerixEvents_OnOperationCompleteEventHandler _DVallerixEvents_Event.OnOperationComplete
        {
            add { this.add_OnOperationComplete(value); }
            remove { this.remove_OnOperationComplete(value); }
        }

        event _DVallerixEvents_OnTransactionCompleteEventHandler _DVallerixEvents_Event.OnTransactionComplete
        {
            add { this.add_OnTransactionComplete(value); }
            remove { this.remove_OnTransactionComplete(value); }
        }
    }
}
