/*
 * Connects .NET delegates to a COM object's connection-point events, with one COM subscription for
 * each handler added. The constructor stores the object as an IConnectionPointContainer. The first
 * add_ call runs Init, which looks up the event connection point and creates the helper list. Each
 * add_ method creates a sink helper, registers it with Advise, stores the returned cookie and the
 * handler on it, and appends it to a single list shared by every event kind. Each remove_ method
 * unadvises the first matching helper; when that helper was the last one, it releases the
 * connection point and clears both fields, so a later add_ starts again from Init.
 */
namespace ChartfxLib {
    using System.Runtime.InteropServices;

    internal sealed partial class _ChartFXEvents_EventProvider : _ChartFXEvents_Event, System.IDisposable {
        /// <summary>
        /// Set once by the constructor and read only by Init. It is the source for looking up the
        /// connection point each time the provider goes from no subscriptions to one. Because it is
        /// never cleared, the provider can reconnect any number of times.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds every live sink helper for all event kinds together, in the order they were
        /// subscribed. It is null before the first add_ and again after the last helper is removed.
        /// It is an untyped ArrayList, so entries are cast back to the sink helper type when read.
        /// Its total count, not a count per event, decides when the connection point is released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. The add_ methods test it to decide whether Init must run. The
        /// remove_ methods set it back to null together with the helper list, so while the lock is
        /// held the two fields are null or non-null together.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from the add_ methods, with the lock held and m_ConnectionPoint null. It
        /// asks the container for the connection point whose interface identifier is built from the
        /// byte array, then starts an empty helper list. If FindConnectionPoint throws, neither
        /// field is assigned, so the calling add_ fails and the next add_ tries Init again.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
             // The Guid(byte[]) constructor needs exactly 16 bytes. The local copy exists because
             // FindConnectionPoint takes the identifier by ref.
             System.Guid tmp = new System.Guid(new byte[]{96, 53, 116, 243, 78, 69, 209, 17, 143, 212, 0, 170, 0, 189, 9, 28});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // A new list is created on each Init. Init runs only before the first add_ or after a
            // remove_ has set the list to null, so no listed helpers are discarded here.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler. Every call creates its own sink helper and makes its own Advise
        /// call, so adding the same handler twice gives two COM subscriptions and two list entries,
        /// and each needs its own remove_LButtonDblClk. The lock on this instance serialises the
        /// call with all other add_ and remove_ methods, which share the list and the connection
        /// point.
        /// </summary>
        public void add_LButtonDblClk(_ChartFXEvents_LButtonDblClkEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                // Monitor.Enter sits inside the try, so the finally releases the lock when Init or
                // Advise throws and the exception passes to the caller.
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    // The connection point is looked up lazily. The first subscription, or the
                    // first one after every helper was removed, fetches it again from the
                    // container.
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                // Advise gives the helper to the COM connection point as the event sink and
                // returns a cookie that identifies this one subscription. If Advise throws, the
                // helper is never added to the list, so remove_ cannot find a half-registered
                // entry.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept on the helper because remove_LButtonDblClk unregisters by
                // cookie through Unadvise, not by handler.
                helper.m_dwCookie = cookie;
                // Only the LButtonDblClk delegate field is assigned here. Each remove_ method
                // finds its own helpers in the shared list by testing its own field.
                helper.m_LButtonDblClkDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Undoes one earlier add_LButtonDblClk for an equal handler. It scans the shared list from
        /// index 0, removes and unadvises the first helper whose LButtonDblClk delegate equals the
        /// handler, and stops. If the handler was never added, or the list is null, nothing
        /// changes.
        /// </summary>
        public void remove_LButtonDblClk(_ChartFXEvents_LButtonDblClkEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    // The count is read before RemoveAt, so it still includes the helper being
                    // removed. A value above 1 means other helpers, of any event kind, remain
                    // subscribed.
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Delegate.Equals compares the target and method, and the whole invocation
                        // list for multicast delegates. A separately created delegate for the same
                        // method on the same instance therefore matches. A null handler matches
                        // nothing, and a helper stored with a null handler is never matched.
                        if (((helper.m_LButtonDblClkDelegate != null) 
                                    && helper.m_LButtonDblClkDelegate.Equals(handler))) {
                            // Removing by index inside the loop works because the loop breaks
                            // immediately afterwards, so the shifted indices are never visited.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: the list holds an LButtonDblClk helper at index 0 and a
                            // RButtonDown helper at index 1. Removing the first gives
                            // numEventSinkHelpers 2, and 2 > 1, so the loop ends and the
                            // connection point stays for the RButtonDown subscription.
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            // Reached only when the removed helper was the only entry in the list.
                            // The runtime wrapper for the connection point is released and both
                            // fields are cleared, so the next add_ of any event runs Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RButtonDown handler through a new sink helper. A helper made here carries
        /// only the RButtonDown field, so only remove_RButtonDown can find and unadvise it.
        /// </summary>
        public void add_RButtonDown(_ChartFXEvents_RButtonDownEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                // Advise runs while the lock is held, so a concurrent remove_ cannot release and
                // null m_ConnectionPoint between the null check above and this call.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example with duplicates: after two add_RButtonDown calls with the same handler, the list
        /// holds two helpers with different cookies. The first call here removes index 0 and, since
        /// the count was 2, keeps the connection point. The second call sees a count of 1, removes
        /// the remaining helper and releases the connection point.
        /// </summary>
        public void remove_RButtonDown(_ChartFXEvents_RButtonDownEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_RButtonDownDelegate != null) 
                                    && helper.m_RButtonDownDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise takes the cookie saved by add_RButtonDown, which tells the
                            // connection point exactly which of several advised sinks to drop.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers a ChangeValue handler through its own sink helper. Nothing here checks whether
        /// helpers already exist for this event, so each subscription adds one Advise on the shared
        /// connection point.
        /// </summary>
        public void add_ChangeValue(_ChartFXEvents_ChangeValueEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangeValueDelegate = handler;
                // The helper joins the list only after Advise has returned and its cookie and
                // handler are set, so every listed helper carries the cookie remove_ needs.
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one ChangeValue subscription. The loop bound is the count read before removal,
        /// which stays correct because at most one RemoveAt happens before the loop exits.
        /// </summary>
        public void remove_ChangeValue(_ChartFXEvents_ChangeValueEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ChangeValueDelegate != null) 
                                    && helper.m_ChangeValueDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            // Only the last remaining subscription of any kind gets here. Removing
                            // a ChangeValue handler while, for example, a Menu helper is still
                            // listed stops at the break above instead.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Subscribes a ChangeString handler. With the lock held, the Init check, the Advise call
        /// and the list append happen as one step with respect to the other add_ and remove_
        /// methods.
        /// </summary>
        public void add_ChangeString(_ChartFXEvents_ChangeStringEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangeStringDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the ChangeString field only. Helpers whose ChangeString field is null, such
        /// as those registered for other events through their own add_ methods, fail the first test
        /// and are skipped.
        /// </summary>
        public void remove_ChangeString(_ChartFXEvents_ChangeStringEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ChangeStringDelegate != null) 
                                    && helper.m_ChangeStringDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Clearing the list as well as the connection point turns later
                            // remove_ calls into no-ops until an add_ runs Init and builds a new
                            // list.
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A null handler is not rejected. The helper is still advised and listed with a null
        /// ChangeColor field. Because remove_ChangeColor skips null fields, no remove_ call can
        /// match that helper.
        /// </summary>
        public void add_ChangeColor(_ChartFXEvents_ChangeColorEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangeColorDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Searches from index 0, so when the same ChangeColor handler was added more than once,
        /// the oldest matching subscription is removed first.
        /// </summary>
        public void remove_ChangeColor(_ChartFXEvents_ChangeColorEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ChangeColorDelegate != null) 
                                    && helper.m_ChangeColorDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// If Init succeeds but Advise then throws, the connection point and an empty list stay in
        /// place and the next add_ reuses them without calling Init. The lock is released by the
        /// finally in either case.
        /// </summary>
        public void add_Destroy(_ChartFXEvents_DestroyEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DestroyDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example with one subscriber: after a single add_Destroy the count is 1. The match at i =
        /// 0 is removed and unadvised, 1 &gt; 1 is false, so the connection point is released and
        /// both fields become null.
        /// </summary>
        public void remove_Destroy(_ChartFXEvents_DestroyEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_DestroyDelegate != null) 
                                    && helper.m_DestroyDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ReadFile handler through a new helper. The cookie stored on that helper is
        /// the only link between this subscription and the COM side.
        /// </summary>
        public void add_ReadFile(_ChartFXEvents_ReadFileEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ReadFileDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// When the handler is not found, the loop runs to the end without touching the list or the
        /// connection point, and the call returns quietly.
        /// </summary>
        public void remove_ReadFile(_ChartFXEvents_ReadFileEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ReadFileDelegate != null) 
                                    && helper.m_ReadFileDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            // ReleaseComObject drops this wrapper's reference to the connection
                            // point. The container in m_ConnectionPointContainer is kept, which
                            // lets Init look the connection point up again later.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the handler in the ChangePalette field of a new helper. The lock object is this
        /// provider instance, the same one every other add_ and remove_ method locks.
        /// </summary>
        public void add_ChangePalette(_ChartFXEvents_ChangePaletteEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangePaletteDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Both breaks end the loop, so each call removes at most one helper, even when several
        /// list entries hold equal ChangePalette handlers.
        /// </summary>
        public void remove_ChangePalette(_ChartFXEvents_ChangePaletteEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ChangePaletteDelegate != null) 
                                    && helper.m_ChangePaletteDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with three helpers listed, numEventSinkHelpers is 3. After
                            // one is removed, two subscriptions still use the connection point, so
                            // it is kept.
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Each ChangeFont handler gets its own advised helper, so the shared list grows by one
        /// entry per call, whatever the event kind.
        /// </summary>
        public void add_ChangeFont(_ChartFXEvents_ChangeFontEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangeFontDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose ChangeFont delegate equals the handler. Equality is by
        /// delegate value, not reference, so a new delegate built from the same method and target
        /// still matches.
        /// </summary>
        public void remove_ChangeFont(_ChartFXEvents_ChangeFontEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ChangeFontDelegate != null) 
                                    && helper.m_ChangeFontDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registration order is kept in the shared list. That order decides which of several equal
        /// ReadTemplate subscriptions remove_ReadTemplate finds first.
        /// </summary>
        public void add_ReadTemplate(_ChartFXEvents_ReadTemplateEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ReadTemplateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// On a provider that never had a subscription, or whose last one was removed, the null
        /// check on the list makes this call a no-op.
        /// </summary>
        public void remove_ReadTemplate(_ChartFXEvents_ReadTemplateEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ReadTemplateDelegate != null) 
                                    && helper.m_ReadTemplateDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ChangePattern handler. Init is needed only when m_ConnectionPoint is null;
        /// otherwise the existing connection point gets one more Advise.
        /// </summary>
        public void add_ChangePattern(_ChartFXEvents_ChangePatternEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangePatternDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the oldest ChangePattern subscription whose delegate equals the handler. Helpers
        /// listed for other events are stepped over without being changed.
        /// </summary>
        public void remove_ChangePattern(_ChartFXEvents_ChangePatternEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ChangePatternDelegate != null) 
                                    && helper.m_ChangePatternDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a Menu handler by advising a new helper and appending it after any helpers
        /// already listed, whatever their event kind.
        /// </summary>
        public void add_Menu(_ChartFXEvents_MenuEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MenuDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: the list is [Menu helper with handler A, ChangeType helper, Menu helper with
        /// handler B], and the call removes B. The count is 3; i = 0 does not match A, i = 1 is
        /// skipped because its Menu field is null, and i = 2 matches. RemoveAt(2) and Unadvise
        /// follow, and 3 &gt; 1 ends the loop.
        /// </summary>
        public void remove_Menu(_ChartFXEvents_MenuEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_MenuDelegate != null) 
                                    && helper.m_MenuDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ChangeType handler. The cookie from Advise is written to the helper before
        /// the helper is listed, so remove_ never sees a listed helper without its cookie.
        /// </summary>
        public void add_ChangeType(_ChartFXEvents_ChangeTypeEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangeTypeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvise is called after the helper has left the list. Only when the count read earlier
        /// was 1 is the connection point itself then released.
        /// </summary>
        public void remove_ChangeType(_ChartFXEvents_ChangeTypeEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ChangeTypeDelegate != null) 
                                    && helper.m_ChangeTypeDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a UserScroll handler through a new sink helper. If this is the first
        /// subscription, or the first since the last removal, Init runs first.
        /// </summary>
        public void add_UserScroll(_ChartFXEvents_UserScrollEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_UserScrollDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one UserScroll subscription. Other subscriptions for the same event, added by
        /// separate add_UserScroll calls, stay advised until they are removed in turn.
        /// </summary>
        public void remove_UserScroll(_ChartFXEvents_UserScrollEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_UserScrollDelegate != null) 
                                    && helper.m_UserScrollDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an InternalCommand handler. Each call is independent, so adding handlers A
        /// and B gives two helpers and two cookies on the one connection point.
        /// </summary>
        public void add_InternalCommand(_ChartFXEvents_InternalCommandEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_InternalCommandDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: with only the helpers for A and B listed, removing A sees a count of 2 and
        /// keeps the connection point. Removing B afterwards sees a count of 1 and releases it.
        /// </summary>
        public void remove_InternalCommand(_ChartFXEvents_InternalCommandEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_InternalCommandDelegate != null) 
                                    && helper.m_InternalCommandDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ShowToolBar handler. The helper holds both the cookie and the handler,
        /// which is all remove_ShowToolBar needs to find and unregister it.
        /// </summary>
        public void add_ShowToolBar(_ChartFXEvents_ShowToolBarEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ShowToolBarDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The lock is held for the whole search and removal, so an add_ on another thread cannot
        /// append to the list or reinitialise the connection point while the loop indexes into it.
        /// </summary>
        public void remove_ShowToolBar(_ChartFXEvents_ShowToolBarEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ShowToolBarDelegate != null) 
                                    && helper.m_ShowToolBarDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PrePaint handler. After remove_ has cleared the fields, this call rebuilds
        /// the state through Init before advising.
        /// </summary>
        public void add_PrePaint(_ChartFXEvents_PrePaintEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PrePaintDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose PrePaint delegate equals the handler. Because the break
        /// follows RemoveAt immediately, the stale bound numEventSinkHelpers is never used to index
        /// past the shortened list.
        /// </summary>
        public void remove_PrePaint(_ChartFXEvents_PrePaintEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_PrePaintDelegate != null) 
                                    && helper.m_PrePaintDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PostPaint handler with a new helper and a new cookie. Earlier PostPaint
        /// subscriptions are left untouched.
        /// </summary>
        public void add_PostPaint(_ChartFXEvents_PostPaintEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PostPaintDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A handler added twice must be removed twice. Each call here unadvises one cookie and
        /// leaves the other subscription active.
        /// </summary>
        public void remove_PostPaint(_ChartFXEvents_PostPaintEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_PostPaintDelegate != null) 
                                    && helper.m_PostPaintDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PaintMarker handler. The ArrayList stores the helper as object, and the
        /// remove_ methods cast it back.
        /// </summary>
        public void add_PaintMarker(_ChartFXEvents_PaintMarkerEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PaintMarkerDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stops at the first equal PaintMarker delegate. When the list held only that helper,
        /// cleanup releases the connection point so no COM reference is kept while nothing is
        /// subscribed.
        /// </summary>
        public void remove_PaintMarker(_ChartFXEvents_PaintMarkerEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_PaintMarkerDelegate != null) 
                                    && helper.m_PaintMarkerDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an LButtonDown handler. The lock covers the lazy Init as well, so two threads
        /// adding their first handlers cannot both run Init.
        /// </summary>
        public void add_LButtonDown(_ChartFXEvents_LButtonDownEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_LButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one LButtonDown subscription. A helper with a null LButtonDown field, including
        /// one listed for a different event, is skipped by the null test before Equals is called.
        /// </summary>
        public void remove_LButtonDown(_ChartFXEvents_LButtonDownEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_LButtonDownDelegate != null) 
                                    && helper.m_LButtonDownDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an LButtonUp handler. It relies on Init having created the list whenever
        /// m_ConnectionPoint is non-null, since the append below does not test the list for null.
        /// </summary>
        public void add_LButtonUp(_ChartFXEvents_LButtonUpEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_LButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: after add_LButtonUp(h) and add_LButtonDown(h2), calling remove_LButtonUp(h2)
        /// finds no match, because the LButtonDown helper's LButtonUp field is null. Nothing
        /// changes.
        /// </summary>
        public void remove_LButtonUp(_ChartFXEvents_LButtonUpEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_LButtonUpDelegate != null) 
                                    && helper.m_LButtonUpDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RButtonUp handler through a new helper. After this call returns, the list
        /// count is one higher than before.
        /// </summary>
        public void add_RButtonUp(_ChartFXEvents_RButtonUpEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first RButtonUp helper equal to the handler. When other helpers remain, only
        /// this subscription's cookie is unadvised and the connection point stays referenced.
        /// </summary>
        public void remove_RButtonUp(_ChartFXEvents_RButtonUpEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_RButtonUpDelegate != null) 
                                    && helper.m_RButtonUpDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a MouseMoving handler by advising a new helper with the shared connection
        /// point and appending it to the list.
        /// </summary>
        public void add_MouseMoving(_ChartFXEvents_MouseMovingEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseMovingDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The count check decides the outcome. With two or more helpers listed before the call,
        /// the provider stays connected; with exactly one, it disconnects completely.
        /// </summary>
        public void remove_MouseMoving(_ChartFXEvents_MouseMovingEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_MouseMovingDelegate != null) 
                                    && helper.m_MouseMovingDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RButtonDblClk handler. The helper is created after any needed Init, so a
        /// failed Init leaves no helper behind.
        /// </summary>
        public void add_RButtonDblClk(_ChartFXEvents_RButtonDblClkEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RButtonDblClkDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one RButtonDblClk subscription. If the list was cleared by an earlier remove_ of
        /// any event, the null test skips the whole search.
        /// </summary>
        public void remove_RButtonDblClk(_ChartFXEvents_RButtonDblClkEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_RButtonDblClkDelegate != null) 
                                    && helper.m_RButtonDblClkDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a UserCommand handler. Each call adds exactly one helper and one cookie, even
        /// when the handler is already subscribed.
        /// </summary>
        public void add_UserCommand(_ChartFXEvents_UserCommandEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_UserCommandDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Searches for the first listed helper whose UserCommand delegate equals the handler, then
        /// unadvises it by its stored cookie.
        /// </summary>
        public void remove_UserCommand(_ChartFXEvents_UserCommandEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_UserCommandDelegate != null) 
                                    && helper.m_UserCommandDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            // Releasing here is what allows a later add_ to start cleanly: with
                            // both fields null, the next add_ takes the Init path and looks up the
                            // connection point afresh.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetPointLabel handler through a new helper that keeps the cookie from
        /// Advise for the matching remove_GetPointLabel.
        /// </summary>
        public void add_GetPointLabel(_ChartFXEvents_GetPointLabelEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetPointLabelDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one GetPointLabel subscription per call. Whether the connection point is
        /// also released depends only on how many helpers of any kind were listed.
        /// </summary>
        public void remove_GetPointLabel(_ChartFXEvents_GetPointLabelEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_GetPointLabelDelegate != null) 
                                    && helper.m_GetPointLabelDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetAxisLabel handler, advising a new helper while the lock is held.
        /// </summary>
        public void add_GetAxisLabel(_ChartFXEvents_GetAxisLabelEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetAxisLabelDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: after add_GetAxisLabel(h) and add_GetTip(t), calling remove_GetAxisLabel(h)
        /// sees a count of 2, removes index 0 and keeps the connection point for the GetTip
        /// subscription.
        /// </summary>
        public void remove_GetAxisLabel(_ChartFXEvents_GetAxisLabelEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_GetAxisLabelDelegate != null) 
                                    && helper.m_GetAxisLabelDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PrePaintMarker handler. It follows the same order as the other add_
        /// methods: optional Init, Advise, store the cookie and handler, then append.
        /// </summary>
        public void add_PrePaintMarker(_ChartFXEvents_PrePaintMarkerEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PrePaintMarkerDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first PrePaintMarker helper whose delegate equals the handler. A mismatch on
        /// every entry leaves the list and the connection point as they were.
        /// </summary>
        public void remove_PrePaintMarker(_ChartFXEvents_PrePaintMarkerEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_PrePaintMarkerDelegate != null) 
                                    && helper.m_PrePaintMarkerDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetTip handler with its own helper and cookie, independent of any other
        /// subscription.
        /// </summary>
        public void add_GetTip(_ChartFXEvents_GetTipEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetTipDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one GetTip subscription. Because matching uses Equals rather than reference
        /// identity, a handler recreated from the same method and target can still unsubscribe the
        /// earlier one.
        /// </summary>
        public void remove_GetTip(_ChartFXEvents_GetTipEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_GetTipDelegate != null) 
                                    && helper.m_GetTipDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ChangePattPal handler, creating the connection point and list through Init
        /// when no subscription currently exists.
        /// </summary>
        public void add_ChangePattPal(_ChartFXEvents_ChangePattPalEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangePattPalDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first equal ChangePattPal subscription. If that empties the list, the
        /// connection point is released and the list itself is set to null, not left empty.
        /// </summary>
        public void remove_ChangePattPal(_ChartFXEvents_ChangePattPalEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ChangePattPalDelegate != null) 
                                    && helper.m_ChangePattPalDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetLegend handler. Like every add_ method, it appends to the list shared
        /// with all other events, so the list size counts subscriptions across all kinds.
        /// </summary>
        public void add_GetLegend(_ChartFXEvents_GetLegendEventHandler handler) {
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            int cookie = 0;
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                helper = new _ChartFXEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetLegendDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one GetLegend subscription. The provider disconnects only when that helper was
        /// the single remaining entry, counting every event kind.
        /// </summary>
        public void remove_GetLegend(_ChartFXEvents_GetLegendEventHandler handler) {
            int numEventSinkHelpers = 0;
            int i = 0;
            _ChartFXEvents_SinkHelper helper = default(_ChartFXEvents_SinkHelper);
            try {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null)) {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (i = 0; (i < numEventSinkHelpers); i = (i + 1)) {
                        helper = ((_ChartFXEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_GetLegendDelegate != null) 
                                    && helper.m_GetLegendDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((numEventSinkHelpers > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the event source as an IConnectionPointContainer. An object that does not support
        /// that interface makes the cast throw here. A null container is stored unchanged and leads
        /// to a NullReferenceException in Init on the first add_.
        /// </summary>
        public _ChartFXEvents_EventProvider(object container) {
                m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Invokes, through reflection, the non-public instance method named Finalize on this
        /// object. It then calls GC.SuppressFinalize, so the garbage collector does not run
        /// finalization for this object later.
        /// </summary>
        public void Dispose() {
                GetType().GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
                System.GC.SuppressFinalize(this);
        }
    }
}
