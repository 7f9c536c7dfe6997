namespace AxGalroRia
{
    using System.Runtime.InteropServices;    
    using System.Windows.Forms;

    /// <summary>
    /// This class contains the methods that will handle the events raised by
    /// the ActiveX control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxVallerixEventMulticaster : GalroRia._DVallerixEvents {
        
        /// <summary>
        /// Every notification is raised again through this one control, so each multicaster serves
        /// only the control it was built for.
        /// </summary>
        private AxVallerix parent;
        
        public AxVallerixEventMulticaster(AxVallerix parent) {
            // The parent is stored without a null check, so a null parent makes the first
            // forwarded event throw a NullReferenceException.
            this.parent = parent;
        }
        
        /// <summary>
        /// This method is called from the OCX when it raises the OnSalesArrive
        /// event passing the current event arguments.
        /// </summary>
        /// <remarks>
        /// If the OnSalesArrive event is raised, the OCX will call this method, passing
        /// the event arguments that were supplied by the OCX.
        /// </remarks>
        /// <param name="terminalId">None</param>
        public virtual void OnSalesArrive(int terminalId) {
            // A new argument object is built for each notification, so a later event never reuses
            // one a handler may still hold.
            _DVallerixEvents_OnSalesArriveEvent e = new _DVallerixEvents_OnSalesArriveEvent(terminalId);
            // The control itself is passed as sender, not this multicaster, so handlers on the
            // form see the event as coming from the control they subscribed to.
            this.parent.RaiseOnOnSalesArrive(this.parent, e);
        }

        /// <summary>
        /// This method is called from the OCX when it raises the OnTerminalUpdate
        /// event passing the current event arguments.
        /// </summary>
        /// <remarks>
        /// If the OnTerminalUpdate event is raised, the OCX will call this method, passing
        /// the event arguments that were supplied by the OCX.
        /// </remarks>
        /// <param name="terminalId">None</param>
        /// <param name="table">None</param>
        /// <param name="failed">None</param>
        public virtual void OnTerminalUpdate(int terminalId, short table, bool failed) {
            // The table number and failure flag pass through unchanged; no range check or failure
            // handling happens here.
            _DVallerixEvents_OnTerminalUpdateEvent e = new _DVallerixEvents_OnTerminalUpdateEvent(terminalId, table, failed);
            this.parent.RaiseOnOnTerminalUpdate(this.parent, e);
        }

        /// <summary>
        /// This method is called from the OCX when it raises the OnTableReceived
        /// event passing the current event arguments.
        /// </summary>
        /// <remarks>
        /// If the OnTableReceived event is raised, the OCX will call this method, passing
        /// the event arguments that were supplied by the OCX.
        /// </remarks>
        /// <param name="terminalId">None</param>
        /// <param name="table">None</param>
        /// <param name="failed">None</param>
        public virtual void OnTableReceived(int terminalId, short table, bool failed) {
            _DVallerixEvents_OnTableReceivedEvent e = new _DVallerixEvents_OnTableReceivedEvent(terminalId, table, failed);
            this.parent.RaiseOnOnTableReceived(this.parent, e);
        }

        /// <summary>
        /// This method is called from the OCX when it raises the OnOperationComplete
        /// event passing the current event arguments.
        /// </summary>
        /// <remarks>
        /// If the OnOperationComplete event is raised, the OCX will call this method, passing
        /// the event arguments that were supplied by the OCX.
        /// </remarks>
        /// <param name="terminalId">None</param>
        /// <param name="operationId">None</param>
        /// <param name="failed">None</param>
        public virtual void OnOperationComplete(int terminalId, int operationId, bool failed) {
            // The operation id is forwarded as given, in the same way as the other notifications.
            _DVallerixEvents_OnOperationCompleteEvent e = new _DVallerixEvents_OnOperationCompleteEvent(terminalId, operationId, failed);
            this.parent.RaiseOnOnOperationComplete(this.parent, e);
        }

        /// <summary>
        /// This method is called from the OCX when it raises the OnTransactionComplete
        /// event passing the current event arguments.
        /// </summary>
        /// <remarks>
        /// If the OnTransactionComplete event is raised, the OCX will call this method, passing
        /// the event arguments that were supplied by the OCX.
        /// </remarks>
        /// <param name="transactionId">None</param>
        /// <param name="failed">None</param>
        public virtual void OnTransactionComplete(int transactionId, bool failed) {
            // Unlike the other notifications, this one carries no terminal id, only the
            // transaction id and the failure flag.
            _DVallerixEvents_OnTransactionCompleteEvent e = new _DVallerixEvents_OnTransactionCompleteEvent(transactionId, failed);
            this.parent.RaiseOnOnTransactionComplete(this.parent, e);
        }
    }
}
