/*
 * Connects .NET event subscriptions to a COM connection point. Each add_ accessor finds the
 * connection point on first use, from the container passed to the constructor. It then advises the
 * point with a new sink helper that carries one delegate and records that helper with its cookie.
 * Each remove_ accessor unadvises and drops the first helper whose delegate for that event equals
 * the one passed; if that was the only helper left, it releases the connection point and nulls
 * both fields, so the next add runs Init again. All five event pairs share one connection point
 * and one helper list, and every accessor locks the instance, so adds and removes run one at a
 * time.
 */
namespace GalroRia
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    [ComVisible(false)]
    internal sealed partial class _DVallerixEvents_EventProvider : _DVallerixEvents_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor and kept for the provider's lifetime; Init asks it for the
        /// connection point each time that point has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, across all five events. It is null before the
        /// first add and after the last remove, which is why the removers test it for null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet looked up or already released; every adder tests this field to decide
        /// whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for a fixed interface ID and starts a new, empty helper
        /// list. It is called only from the adders, under their lock.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pIConnectionPoint = null;
            Guid pGuid;
            // Interface ID of the outgoing event interface asked of the container;
            // FindConnectionPoint takes it by reference, as the COM signature declares.
            pGuid = new Guid(new byte[] {0xc8, 0x82, 0x28, 0xe3, 0x4d, 0xb5, 0x0e, 0x4b, 0xbf, 0x3e, 0x4a, 0x13, 0xd7, 0x62, 0x61, 0x6c});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref pGuid, out pIConnectionPoint);
            this.m_ConnectionPoint = pIConnectionPoint;
            // Each Init makes a new list, so helpers from before a full release are never mixed
            // with new ones.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Each call makes its own sink and cookie, so adding the same delegate twice advises twice
        /// and needs two removals.
        /// </summary>
        public void add_OnSalesArrive(_DVallerixEvents_OnSalesArriveEventHandler value)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DVallerixEvents_SinkHelper pSinkHelper = new _DVallerixEvents_SinkHelper();
                Int32 dwCookie = 0;
                // If Advise throws, the helper is never added to the list, so nothing has to be
                // undone on removal.
                this.m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                // The cookie is the only handle Unadvise accepts later, so it is stored on the
                // helper that the list keeps.
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnSalesArriveDelegate = value;
                this.m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }
        
        /// <summary>
        /// If no helper matches, or the list is null, the call does nothing and throws nothing.
        /// </summary>
        public void remove_OnSalesArrive(_DVallerixEvents_OnSalesArriveEventHandler value)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read before any removal, so it both bounds the loop and tells
                    // whether the list becomes empty. With three helpers and a match at index 1,
                    // count is 3 and the loop just breaks; with one helper, count is 1 and the
                    // point is released.
                    Int32 count = this.m_aEventSinkHelpers.Count;
                    Int32 index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DVallerixEvents_SinkHelper helper = ((_DVallerixEvents_SinkHelper)this.m_aEventSinkHelpers[index]);
                            // Helpers made by other adders leave this event's delegate field
                            // unset, so the null test skips them; delegate Equals compares target
                            // and method, so only the same handler matches.
                            if (((helper.m_OnSalesArriveDelegate != null) && (helper.m_OnSalesArriveDelegate.Equals(value))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Removing from the list first means the helper is gone from
                                // tracking even if Unadvise then throws.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                // Reached only when the list held exactly this one helper, so no
                                // sink for any event is still advised when the point is released.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Nulling the list as well as the point makes the next add run
                                // Init and the next remove return at once.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // The loop stops after the first match, so only one registration per
                            // call is removed even if the same delegate was added more than once.
                            index = (index + 1);
                            if ((index >= count))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same steps as add_OnSalesArrive; only the delegate field set on the helper differs, and
        /// that field decides which remover can later match it.
        /// </summary>
        public void add_OnTerminalUpdate(_DVallerixEvents_OnTerminalUpdateEventHandler value)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DVallerixEvents_SinkHelper pSinkHelper = new _DVallerixEvents_SinkHelper();
                Int32 dwCookie = 0;
                this.m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnTerminalUpdateDelegate = value;
                this.m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }
        
        /// <summary>
        /// Follows the same search-and-release rules as remove_OnSalesArrive, but compares only the
        /// terminal-update delegate field.
        /// </summary>
        public void remove_OnTerminalUpdate(_DVallerixEvents_OnTerminalUpdateEventHandler value)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 count = this.m_aEventSinkHelpers.Count;
                    Int32 index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DVallerixEvents_SinkHelper helper = ((_DVallerixEvents_SinkHelper)this.m_aEventSinkHelpers[index]);
                            // A helper added for another event never matches here, even if it
                            // holds an equal delegate, because only this event's field is
                            // compared.
                            if (((helper.m_OnTerminalUpdateDelegate != null) && (helper.m_OnTerminalUpdateDelegate.Equals(value))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                // The connection point is shared, so it is released only when this
                                // removal empties the list, whichever events the earlier helpers
                                // served.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= count))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Works like the other adders; the lazy Init here serves all events, not just this one.
        /// </summary>
        public void add_OnTableReceived(_DVallerixEvents_OnTableReceivedEventHandler value)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DVallerixEvents_SinkHelper pSinkHelper = new _DVallerixEvents_SinkHelper();
                Int32 dwCookie = 0;
                this.m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnTableReceivedDelegate = value;
                this.m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }
        
        /// <summary>
        /// Same rules as the other removers, keyed on the table-received delegate field.
        /// </summary>
        public void remove_OnTableReceived(_DVallerixEvents_OnTableReceivedEventHandler value)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 count = this.m_aEventSinkHelpers.Count;
                    Int32 index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DVallerixEvents_SinkHelper helper = ((_DVallerixEvents_SinkHelper)this.m_aEventSinkHelpers[index]);
                            // The first matching helper found from index 0 is removed, which is
                            // the oldest remaining registration of this handler.
                            if (((helper.m_OnTableReceivedDelegate != null) && (helper.m_OnTableReceivedDelegate.Equals(value))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= count))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Works like the other adders, setting only the operation-complete delegate on the new
        /// helper.
        /// </summary>
        public void add_OnOperationComplete(_DVallerixEvents_OnOperationCompleteEventHandler value)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DVallerixEvents_SinkHelper pSinkHelper = new _DVallerixEvents_SinkHelper();
                Int32 dwCookie = 0;
                this.m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnOperationCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }
        
        /// <summary>
        /// Same rules as the other removers, keyed on the operation-complete delegate field.
        /// </summary>
        public void remove_OnOperationComplete(_DVallerixEvents_OnOperationCompleteEventHandler value)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 count = this.m_aEventSinkHelpers.Count;
                    Int32 index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DVallerixEvents_SinkHelper helper = ((_DVallerixEvents_SinkHelper)this.m_aEventSinkHelpers[index]);
                            if (((helper.m_OnOperationCompleteDelegate != null) && (helper.m_OnOperationCompleteDelegate.Equals(value))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Because count was read before RemoveAt, count > 1 means at least
                                // one advised helper, for any event, remains.
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= count))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Works like the other adders, setting only the transaction-complete delegate on the new
        /// helper.
        /// </summary>
        public void add_OnTransactionComplete(_DVallerixEvents_OnTransactionCompleteEventHandler value)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DVallerixEvents_SinkHelper pSinkHelper = new _DVallerixEvents_SinkHelper();
                Int32 dwCookie = 0;
                this.m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnTransactionCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }
        
        /// <summary>
        /// Same rules as the other removers, keyed on the transaction-complete delegate field.
        /// </summary>
        public void remove_OnTransactionComplete(_DVallerixEvents_OnTransactionCompleteEventHandler value)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 count = this.m_aEventSinkHelpers.Count;
                    Int32 index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DVallerixEvents_SinkHelper helper = ((_DVallerixEvents_SinkHelper)this.m_aEventSinkHelpers[index]);
                            if (((helper.m_OnTransactionCompleteDelegate != null) && (helper.m_OnTransactionCompleteDelegate.Equals(value))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // When no helper matches, the index reaches count and the loop exits
                            // without changing anything.
                            index = (index + 1);
                            if ((index >= count))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only stores the container; no COM call happens until the first add. A value that does
        /// not implement IConnectionPointContainer throws InvalidCastException here, while null
        /// passes the cast and fails later, inside Init.
        /// </summary>
        public _DVallerixEvents_EventProvider(Object value)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(value));
        }
        
        public void Dispose()
        {
            // MethodInfo.Invoke dispatches virtually, so starting from Object's Finalize runs any
            // override on this type through reflection.
            typeof(Object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Called after the cleanup above so the garbage collector does not run the finalizer a
            // second time.
            GC.SuppressFinalize(this);
        }
    }
}
