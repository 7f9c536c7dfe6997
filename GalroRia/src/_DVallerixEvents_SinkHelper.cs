/*
 * Receives the five _DVallerixEvents callbacks as a COM-visible object and hands each call's
 * arguments unchanged to the delegate stored in the matching public field. Because the fields are
 * public, attaching or detaching a handler is a plain field assignment made outside the class.
 * With ClassInterfaceType.None, COM sees only the implemented event interface.
 */
namespace GalroRia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event sink for the _DVallerixEvents COM interface: each method forwards to the matching
    /// delegate field, and a call with no delegate attached returns without effect.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DVallerixEvents_SinkHelper : _DVallerixEvents
    {
        /// <summary>
        /// A multicast delegate here runs every attached handler in order, and an exception from a
        /// handler propagates back to the caller of the sink method.
        /// </summary>
        public _DVallerixEvents_OnSalesArriveEventHandler m_OnSalesArriveDelegate;

        public _DVallerixEvents_OnTerminalUpdateEventHandler m_OnTerminalUpdateDelegate;

        public _DVallerixEvents_OnTableReceivedEventHandler m_OnTableReceivedDelegate;

        public _DVallerixEvents_OnOperationCompleteEventHandler m_OnOperationCompleteDelegate;

        public _DVallerixEvents_OnTransactionCompleteEventHandler m_OnTransactionCompleteDelegate;

        /// <summary>
        /// Set to zero at construction and read by no member of this class.
        /// </summary>
        public int m_dwCookie;

        public void OnSalesArrive(int TerminalId)
        {
            if (m_OnSalesArriveDelegate != null)
            {
                m_OnSalesArriveDelegate(TerminalId);
                return;
            }
        }
        /// <summary>
        /// table and failed reach the handler exactly as received, with no range check on the table
        /// number.
        /// </summary>
        public void OnTerminalUpdate(int TerminalId, short table, bool failed)
        {
            if (m_OnTerminalUpdateDelegate != null)
            {
                m_OnTerminalUpdateDelegate(TerminalId, table, failed);
                return;
            }
        }
        public void OnTableReceived(int TerminalId, short table, bool failed)
        {
            if (m_OnTableReceivedDelegate != null)
            {
                m_OnTableReceivedDelegate(TerminalId, table, failed);
                return;
            }
        }
        public void OnOperationComplete(int TerminalId, int operationId, bool failed)
        {
            if (m_OnOperationCompleteDelegate != null)
            {
                m_OnOperationCompleteDelegate(TerminalId, operationId, failed);
                return;
            }
        }
        /// <summary>
        /// Unlike the other callbacks, this one carries no terminal id, only the transaction id and
        /// the failure flag.
        /// </summary>
        public void OnTransactionComplete(int transactionId, bool failed)
        {
            if (m_OnTransactionCompleteDelegate != null)
            {
                m_OnTransactionCompleteDelegate(transactionId, failed);
                return;
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can create a sink, and these assignments match
        /// the defaults the runtime already gives the fields.
        /// </summary>
        internal _DVallerixEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnSalesArriveDelegate = null;
            this.m_OnTerminalUpdateDelegate = null;
            this.m_OnTableReceivedDelegate = null;
            this.m_OnOperationCompleteDelegate = null;
            this.m_OnTransactionCompleteDelegate = null;
        }
    }
}
