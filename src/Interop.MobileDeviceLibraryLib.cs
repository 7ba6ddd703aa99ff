/*
 * Wraps a COM device library for managed callers: event plumbing for three event interfaces, flag
 * enums, marshaled structs and a contacts interface. For each event interface, an EventProvider
 * holds the source's IConnectionPointContainer and finds the connection point lazily on the first
 * add_ call. Every add_ call advises a new SinkHelper, stores its cookie and single delegate, and
 * appends it to a shared list. When COM calls a sink method, the sink forwards to its delegate
 * only if that delegate is set. remove_ unadvises the first matching sink, and when the list
 * empties it releases the connection point so the next add_ starts over. Dispose runs Finalize,
 * which unadvises the remaining sinks and releases the connection point under the same lock used
 * by add_ and remove_.
 */
namespace MobileDeviceLibraryLib
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using System;
	using System.Collections;
	
	        /// <summary>
	        /// Sink for _IWindowsMobileDeviceEvents that carries only its Advise cookie and no
	        /// delegates; ClassInterfaceType.None exposes it to COM only through the interface it
	        /// implements.
	        /// </summary>
	        [TypeLibType(TypeLibTypeFlags.FHidden)]
	        [ClassInterface(ClassInterfaceType.None)]
	        public sealed class _IWindowsMobileDeviceEvents_SinkHelper : _IWindowsMobileDeviceEvents
	        {
	                /// <summary>
	                /// Holds the cookie from Advise; the provider's Finalize passes it to Unadvise.
	                /// It stays zero until a real cookie is assigned.
	                /// </summary>
	                public int m_dwCookie;
	                /// <summary>
	                /// Internal, so only code in this assembly creates sinks.
	                /// </summary>
	                internal _IWindowsMobileDeviceEvents_SinkHelper()
	                {
	                    m_dwCookie = 0;
	                }
	        }
	
			internal sealed partial class _IWindowsMobileDeviceEvents_EventProvider : _IWindowsMobileDeviceEvents_Event, IDisposable
			{
				/// <summary>
				/// The source object cast in the constructor; Init queries it for the connection
				/// point.
				/// </summary>
				private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
				/// <summary>
				/// Sinks currently advised, created by Init; Finalize walks this list to unadvise
				/// each one.
				/// </summary>
				private System.Collections.ArrayList m_aEventSinkHelpers;
				/// <summary>
				/// Null until Init runs; while it is null, Finalize does no cleanup at all.
				/// </summary>
				private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
					// typeof(...).GUID reads the interface's Guid attribute, which is the
					// interface ID the source matches against.
					Guid eventInterfaceId = typeof(_IWindowsMobileDeviceEvents).GUID;
					// FindConnectionPoint looks up the source for this event interface by its
					// interface identifier. If the container has no such source it reports
					// failure through the interop call, and m_ConnectionPoint stays null.
					m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out m_ConnectionPoint);
					m_aEventSinkHelpers = new System.Collections.ArrayList();
				}
				/// <summary>
				/// The cast makes a container lacking IConnectionPointContainer fail here with
				/// InvalidCastException; no connection point lookup happens until Init.
				/// </summary>
				public _IWindowsMobileDeviceEvents_EventProvider(object container)
				{
					m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
				}
	            /// <summary>
	            /// Runs the unadvise-and-release cleanup in Finalize, then GC.SuppressFinalize.
	            /// </summary>
	            public void Dispose()
	            {
	                Finalize();
	                GC.SuppressFinalize(this);
	            }
			}
			/// <summary>
			/// COM-visible sink for device-enumeration events. Each instance is advised on its own
			/// and holds one delegate, set by whichever add_ method created it; the other delegate
			/// stays null, so its callback does nothing.
			/// </summary>
			[TypeLibType(TypeLibTypeFlags.FHidden)]
			[ClassInterface(ClassInterfaceType.None)]
	
			public sealed class _IMDMDeviceEnumEvents_SinkHelper : _IMDMDeviceEnumEvents
			{
				/// <summary>
				/// At most one of these two delegates is set on any instance. The remove_ methods
				/// find a sink by comparing the handler against its own slot with Equals.
				/// </summary>
				public _IMDMDeviceEnumEvents_OnDeviceDetailsAvailableEventHandler m_OnDeviceDetailsAvailableDelegate;
				public _IMDMDeviceEnumEvents_OnDeviceDetailsChangedEventHandler m_OnDeviceDetailsChangedDelegate;
				/// <summary>
				/// Cookie from Advise; remove_ and Finalize pass it to Unadvise.
				/// </summary>
				public int m_dwCookie;
				/// <summary>
				/// Called by the COM source. It forwards the index, property kind and value to the
				/// handler, or returns when this sink was built for the other event. Exceptions
				/// from the handler leave this method unhandled.
				/// </summary>
				public void OnDeviceDetailsAvailable(uint uiIndex, ConnectionProperty eProperty, string bstrPropertyValue)
				{
					if (m_OnDeviceDetailsAvailableDelegate != null)
					{
						m_OnDeviceDetailsAvailableDelegate(uiIndex, eProperty, bstrPropertyValue);
						return;
					}
					else
					{
						return;
					}
				}
				/// <summary>
				/// pInfo is passed on by ref, so any writes the handler makes to the CONNECTIONINFO
				/// land in this same pInfo.
				/// </summary>
				public void OnDeviceDetailsChanged(uint uiIndex, ConnectionProperty eChangedProperty, ref CONNECTIONINFO pInfo)
				{
					if (m_OnDeviceDetailsChangedDelegate != null)
					{
						m_OnDeviceDetailsChangedDelegate(uiIndex, eChangedProperty, ref pInfo);
						return;
					}
					else
					{
						return;
					}
				}
				/// <summary>
				/// The explicit nulls keep a fresh sink inert until its provider assigns one
				/// delegate after Advise.
				/// </summary>
				internal _IMDMDeviceEnumEvents_SinkHelper()
				{
					m_dwCookie = 0;
					m_OnDeviceDetailsAvailableDelegate = null;
					m_OnDeviceDetailsChangedDelegate = null;
				}
			}

			
			internal sealed partial class _IMDMDeviceEnumEvents_EventProvider : _IMDMDeviceEnumEvents_Event, IDisposable
			{
				/// <summary>
				/// Source object cast in the constructor; Init asks it for the connection point.
				/// </summary>
				private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
				/// <summary>
				/// Sinks advised for either event, in the order they were added; null before Init
				/// and again after the last removal.
				/// </summary>
				private System.Collections.ArrayList m_aEventSinkHelpers;
				/// <summary>
				/// Null means Init has not run, or the last sink was removed; add_ checks this to
				/// decide whether to run Init.
				/// </summary>
				private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
				/// <summary>
				/// Finds the connection point for _IMDMDeviceEnumEvents and starts an empty sink
				/// list; both fields the other methods test are set here.
				/// </summary>
				private void Init()
				{
					Guid eventInterfaceId = typeof(_IMDMDeviceEnumEvents).GUID;
					m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out m_ConnectionPoint);
					m_aEventSinkHelpers = new System.Collections.ArrayList();
				}
				/// <summary>
				/// Subscribes one handler by advising a brand-new sink. Adding the same delegate
				/// twice creates two sinks, so the handler runs twice per event.
				/// </summary>
				public void add_OnDeviceDetailsAvailable(_IMDMDeviceEnumEvents_OnDeviceDetailsAvailableEventHandler handler)
				{
					// Locks on the provider instance itself; the finally releases the lock even
					// when Init or Advise throws.
					Monitor.Enter(this);
					try
					{
						// Lazy setup runs on the first add and again after the last remove has
						// nulled the connection point.
						if (m_ConnectionPoint == null)
						{
							Init();
						}
						_IMDMDeviceEnumEvents_SinkHelper sinkHelper = new _IMDMDeviceEnumEvents_SinkHelper();
	
						int cookie = 0;
						// Advise hands the sink to the COM source and returns the cookie needed
						// later for Unadvise. If Advise throws, the sink never reaches the list,
						// so nothing is left to unadvise.
						m_ConnectionPoint.Advise(sinkHelper, out cookie);
						sinkHelper.m_dwCookie = cookie;
						// The delegate is set after Advise, so an event delivered before this line
						// finds a null slot and is skipped.
						sinkHelper.m_OnDeviceDetailsAvailableDelegate = handler;
						m_aEventSinkHelpers.Add(sinkHelper);
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Removes only the first sink whose delegate for this event equals handler.
				/// Delegate Equals compares target and method, so a new delegate to the same method
				/// on the same object matches. An unknown handler, or a call before any add,
				/// changes nothing.
				/// </summary>
				public void remove_OnDeviceDetailsAvailable(_IMDMDeviceEnumEvents_OnDeviceDetailsAvailableEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						// A null list means Init never ran, or the last sink was already removed
						// and released.
						if (m_aEventSinkHelpers != null)
						{
							// The count is captured before any removal; the loop bound and the
							// emptiness test below both use this old value.
							int numEventSinkHelpers = m_aEventSinkHelpers.Count;
							int tmpIndex = 0;
							if (0 < numEventSinkHelpers)
							{
								do
								{
									// The cast holds because only this class's add_ methods fill
									// the list, and they add only this sink type.
									_IMDMDeviceEnumEvents_SinkHelper sinkHelper = (_IMDMDeviceEnumEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
									// Sinks built for the other event have null here and are
									// skipped, so removing one event's handler never unadvises the
									// other event's sinks.
									if (sinkHelper.m_OnDeviceDetailsAvailableDelegate != null && sinkHelper.m_OnDeviceDetailsAvailableDelegate.Equals(handler))
									{
										// The list entry is removed first; then the source is
										// told, by cookie, to stop calling this sink.
										m_aEventSinkHelpers.RemoveAt(tmpIndex);
										m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
										// numEventSinkHelpers is the count before removal, so this
										// tests whether the list is now empty. Example: one sink
										// gives a count of 1, and 0 == 1 - 1 holds, so the
										// connection point is released and both fields are nulled
										// for Init to rebuild on the next add.
										if (0 == numEventSinkHelpers - 1)
										{
											Marshal.ReleaseComObject(m_ConnectionPoint);
											m_ConnectionPoint = null;
											m_aEventSinkHelpers = null;
										}
										else
										{
											// With sinks still left, the method stops after the
											// first match.
											break;
										}
									}
									// Reached after a non-match, or after the only sink was
									// removed. In the second case tmpIndex becomes 1, equal to the
									// old count of 1, and the loop ends.
									tmpIndex++;
								}
								while (tmpIndex < numEventSinkHelpers);
								return;
							}
						}
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Same steps as add_OnDeviceDetailsAvailable, but the handler goes into the
				/// changed-details slot of its own new sink.
				/// </summary>
				public void add_OnDeviceDetailsChanged(_IMDMDeviceEnumEvents_OnDeviceDetailsChangedEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_ConnectionPoint == null)
						{
							Init();
						}
						_IMDMDeviceEnumEvents_SinkHelper sinkHelper = new _IMDMDeviceEnumEvents_SinkHelper();
	
						int cookie = 0;
						m_ConnectionPoint.Advise(sinkHelper, out cookie);
						sinkHelper.m_dwCookie = cookie;
						sinkHelper.m_OnDeviceDetailsChangedDelegate = handler;
						m_aEventSinkHelpers.Add(sinkHelper);
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Mirrors remove_OnDeviceDetailsAvailable, but matches on the changed-details
				/// slot, so sinks holding an available-details handler are never touched.
				/// </summary>
				public void remove_OnDeviceDetailsChanged(_IMDMDeviceEnumEvents_OnDeviceDetailsChangedEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_aEventSinkHelpers != null)
						{
							int numEventSinkHelpers = m_aEventSinkHelpers.Count;
							int tmpIndex = 0;
							if (0 < numEventSinkHelpers)
							{
								do
								{
									_IMDMDeviceEnumEvents_SinkHelper sinkHelper = (_IMDMDeviceEnumEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
									if (sinkHelper.m_OnDeviceDetailsChangedDelegate != null && sinkHelper.m_OnDeviceDetailsChangedDelegate.Equals(handler))
									{
										m_aEventSinkHelpers.RemoveAt(tmpIndex);
										m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
										// Compares against the pre-removal count: equality means
										// the removed sink was the last of either event's sinks.
										if (0 == numEventSinkHelpers - 1)
										{
											Marshal.ReleaseComObject(m_ConnectionPoint);
											m_ConnectionPoint = null;
											m_aEventSinkHelpers = null;
										}
										else
										{
											break;
										}
									}
									tmpIndex++;
								}
								while (tmpIndex < numEventSinkHelpers);
								return;
							}
						}
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Only casts and stores the container; the first add_ does the connection point
				/// lookup.
				/// </summary>
				public _IMDMDeviceEnumEvents_EventProvider(object container)
				{
					m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
				}
	            /// <summary>
	            /// Runs Finalize's unadvise-and-release cleanup, then GC.SuppressFinalize.
	            /// </summary>
	            public void Dispose()
	            {
	                Finalize();
	                GC.SuppressFinalize(this);
	            }
			}
			/// <summary>
			/// Sink for the five mobile-device events. Like the other sinks, each instance has
			/// exactly one delegate slot filled by the add_ method that created it.
			/// </summary>
			[TypeLibType(TypeLibTypeFlags.FHidden)]
			[ClassInterface(ClassInterfaceType.None)]
			public sealed class _IMobileDeviceEvents_SinkHelper : _IMobileDeviceEvents
			{
				/// <summary>
				/// Only the slot matching the creating add_ method is non-null; the remove_ methods
				/// match on it.
				/// </summary>
				public _IMobileDeviceEvents_OnSyncStateChangedEventHandler m_OnSyncStateChangedDelegate;
				public _IMobileDeviceEvents_OnFileOperationStateChangedEventHandler m_OnFileOperationStateChangedDelegate;
				public _IMobileDeviceEvents_OnChangesToDeviceComputedEventHandler m_OnChangesToDeviceComputedDelegate;
				public _IMobileDeviceEvents_OnChangesToStoreComputedEventHandler m_OnChangesToStoreComputedDelegate;
				public _IMobileDeviceEvents_OnStartingATSyncEventHandler m_OnStartingATSyncDelegate;
				/// <summary>
				/// Cookie from Advise, used by remove_ and Finalize to unadvise this sink.
				/// </summary>
				public int m_dwCookie;
				/// <summary>
				/// Forwards the state and item counters unchanged; iCurItem is not checked against
				/// iTotalItems.
				/// </summary>
				public void OnSyncStateChanged(SyncState ssSyncState, int iCurItem, int iTotalItems)
				{
					if (m_OnSyncStateChangedDelegate != null)
					{
						m_OnSyncStateChangedDelegate(ssSyncState, iCurItem, iTotalItems);
						return;
					}
					else
					{
						return;
					}
				}
				/// <summary>
				/// Bytes done and total are passed through as 64-bit values. No arithmetic happens
				/// here, so a zero total reaches the handler as is.
				/// </summary>
				public void OnFileOperationStateChanged(FileOperationType eType, UInt64 ullDone, UInt64 ullTotal)
				{
					if (m_OnFileOperationStateChangedDelegate != null)
					{
						m_OnFileOperationStateChangedDelegate(eType, ullDone, ullTotal);
						return;
					}
					else
					{
						return;
					}
				}
				/// <summary>
				/// bSlowSync is forwarded together with the four counts and is not
				/// interpreted here.
				/// </summary>
				public void OnChangesToDeviceComputed(uint uiAddCount, uint uiModifyCount, uint uiDeleteCount, uint uiEstimateTotalItemCount, bool bSlowSync)
				{
					// The four counts are forwarded unchanged; the estimate is not checked against
					// their sum.
					if (m_OnChangesToDeviceComputedDelegate != null)
					{
						m_OnChangesToDeviceComputedDelegate(uiAddCount, uiModifyCount, uiDeleteCount, uiEstimateTotalItemCount, bSlowSync);
						return;
					}
					else
					{
						return;
					}
				}
				/// <summary>
				/// Forwards the three store-side counts, or does nothing when this sink holds
				/// another event's handler.
				/// </summary>
				public void OnChangesToStoreComputed(uint uiAddCount, uint uiModifyCount, uint uiDeleteCount)
				{
					if (m_OnChangesToStoreComputedDelegate != null)
					{
						m_OnChangesToStoreComputedDelegate(uiAddCount, uiModifyCount, uiDeleteCount);
						return;
					}
					else
					{
						return;
					}
				}
				/// <summary>
				/// The three strings are passed through without checks, so a null value reaches the
				/// handler unchanged.
				/// </summary>
				public void OnStartingATSync(string bstrSerial, string bstrManufacturer, string bstrModel)
				{
					if (m_OnStartingATSyncDelegate != null)
					{
						m_OnStartingATSyncDelegate(bstrSerial, bstrManufacturer, bstrModel);
						return;
					}
					else
					{
						return;
					}
				}
				/// <summary>
				/// Every delegate starts null, so the sink ignores all five callbacks until its
				/// provider assigns one slot.
				/// </summary>
				internal _IMobileDeviceEvents_SinkHelper()
				{
					m_dwCookie = 0;
					m_OnSyncStateChangedDelegate = null;
					m_OnFileOperationStateChangedDelegate = null;
					m_OnChangesToDeviceComputedDelegate = null;
					m_OnChangesToStoreComputedDelegate = null;
					m_OnStartingATSyncDelegate = null;
				}
			}
			
			internal sealed partial class _IMobileDeviceEvents_EventProvider : _IMobileDeviceEvents_Event, IDisposable
			{
				/// <summary>
				/// Source object cast in the constructor; queried only in Init.
				/// </summary>
				private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
				/// <summary>
				/// Sinks for all five events share this one list, so removing the last sink of any
				/// event releases the connection point shared by all of them.
				/// </summary>
				private System.Collections.ArrayList m_aEventSinkHelpers;
				/// <summary>
				/// Null until the first add, and again after the last removal.
				/// </summary>
				private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
				/// <summary>
				/// Looks up the connection point for _IMobileDeviceEvents and creates the empty
				/// sink list that the add_ methods append to.
				/// </summary>
				private void Init()
				{
					Guid eventInterfaceId = typeof(_IMobileDeviceEvents).GUID;
					m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out m_ConnectionPoint);
					m_aEventSinkHelpers = new System.Collections.ArrayList();
				}
				/// <summary>
				/// One new advised sink per call, holding the sync-state handler; duplicate adds
				/// give duplicate callbacks.
				/// </summary>
				public void add_OnSyncStateChanged(_IMobileDeviceEvents_OnSyncStateChangedEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_ConnectionPoint == null)
						{
							Init();
						}
						_IMobileDeviceEvents_SinkHelper sinkHelper = new _IMobileDeviceEvents_SinkHelper();
	
						int cookie = 0;
						m_ConnectionPoint.Advise(sinkHelper, out cookie);
						sinkHelper.m_dwCookie = cookie;
						sinkHelper.m_OnSyncStateChangedDelegate = handler;
						m_aEventSinkHelpers.Add(sinkHelper);
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Removes the first sink holding an equal sync-state handler; the other event
				/// slots are ignored when matching.
				/// </summary>
				public void remove_OnSyncStateChanged(_IMobileDeviceEvents_OnSyncStateChangedEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_aEventSinkHelpers != null)
						{
							int numEventSinkHelpers = m_aEventSinkHelpers.Count;
							int tmpIndex = 0;
							if (0 < numEventSinkHelpers)
							{
								do
								{
									_IMobileDeviceEvents_SinkHelper sinkHelper = (_IMobileDeviceEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
									if (sinkHelper.m_OnSyncStateChangedDelegate != null && sinkHelper.m_OnSyncStateChangedDelegate.Equals(handler))
									{
										m_aEventSinkHelpers.RemoveAt(tmpIndex);
										m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
										// Old count minus one is the count now left; zero means
										// release the connection point and reset for Init.
										if (0 == numEventSinkHelpers - 1)
										{
											Marshal.ReleaseComObject(m_ConnectionPoint);
											m_ConnectionPoint = null;
											m_aEventSinkHelpers = null;
										}
										else
										{
											break;
										}
									}
									tmpIndex++;
								}
								while (tmpIndex < numEventSinkHelpers);
								return;
							}
						}
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Advises a new sink for file-operation progress and stores the handler in that
				/// slot after Advise returns.
				/// </summary>
				public void add_OnFileOperationStateChanged(_IMobileDeviceEvents_OnFileOperationStateChangedEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_ConnectionPoint == null)
						{
							Init();
						}
						_IMobileDeviceEvents_SinkHelper sinkHelper = new _IMobileDeviceEvents_SinkHelper();
	
						int cookie = 0;
						m_ConnectionPoint.Advise(sinkHelper, out cookie);
						sinkHelper.m_dwCookie = cookie;
						sinkHelper.m_OnFileOperationStateChangedDelegate = handler;
						m_aEventSinkHelpers.Add(sinkHelper);
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Same search-and-unadvise as the other remove_ methods, keyed on the
				/// file-operation slot.
				/// </summary>
				public void remove_OnFileOperationStateChanged(_IMobileDeviceEvents_OnFileOperationStateChangedEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_aEventSinkHelpers != null)
						{
							int numEventSinkHelpers = m_aEventSinkHelpers.Count;
							int tmpIndex = 0;
							if (0 < numEventSinkHelpers)
							{
								do
								{
									_IMobileDeviceEvents_SinkHelper sinkHelper = (_IMobileDeviceEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
									if (sinkHelper.m_OnFileOperationStateChangedDelegate != null && sinkHelper.m_OnFileOperationStateChangedDelegate.Equals(handler))
									{
										m_aEventSinkHelpers.RemoveAt(tmpIndex);
										m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
										if (0 == numEventSinkHelpers - 1)
										{
											Marshal.ReleaseComObject(m_ConnectionPoint);
											m_ConnectionPoint = null;
											m_aEventSinkHelpers = null;
										}
										else
										{
											break;
										}
									}
									tmpIndex++;
								}
								while (tmpIndex < numEventSinkHelpers);
								return;
							}
						}
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Advises a new sink whose only delegate is the device-changes handler.
				/// </summary>
				public void add_OnChangesToDeviceComputed(_IMobileDeviceEvents_OnChangesToDeviceComputedEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_ConnectionPoint == null)
						{
							Init();
						}
						_IMobileDeviceEvents_SinkHelper sinkHelper = new _IMobileDeviceEvents_SinkHelper();
	
						int cookie = 0;
						m_ConnectionPoint.Advise(sinkHelper, out cookie);
						sinkHelper.m_dwCookie = cookie;
						sinkHelper.m_OnChangesToDeviceComputedDelegate = handler;
						m_aEventSinkHelpers.Add(sinkHelper);
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Unadvises the first sink whose device-changes delegate equals handler; nothing
				/// happens if none matches.
				/// </summary>
				public void remove_OnChangesToDeviceComputed(_IMobileDeviceEvents_OnChangesToDeviceComputedEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_aEventSinkHelpers != null)
						{
							int numEventSinkHelpers = m_aEventSinkHelpers.Count;
							int tmpIndex = 0;
							if (0 < numEventSinkHelpers)
							{
								do
								{
									_IMobileDeviceEvents_SinkHelper sinkHelper = (_IMobileDeviceEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
									if (sinkHelper.m_OnChangesToDeviceComputedDelegate != null && sinkHelper.m_OnChangesToDeviceComputedDelegate.Equals(handler))
									{
										m_aEventSinkHelpers.RemoveAt(tmpIndex);
										m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
										if (0 == numEventSinkHelpers - 1)
										{
											Marshal.ReleaseComObject(m_ConnectionPoint);
											m_ConnectionPoint = null;
											m_aEventSinkHelpers = null;
										}
										else
										{
											break;
										}
									}
									tmpIndex++;
								}
								while (tmpIndex < numEventSinkHelpers);
								return;
							}
						}
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Advises a new sink whose only delegate is the store-changes handler.
				/// </summary>
				public void add_OnChangesToStoreComputed(_IMobileDeviceEvents_OnChangesToStoreComputedEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_ConnectionPoint == null)
						{
							Init();
						}
						_IMobileDeviceEvents_SinkHelper sinkHelper = new _IMobileDeviceEvents_SinkHelper();
	
						int cookie = 0;
						m_ConnectionPoint.Advise(sinkHelper, out cookie);
						sinkHelper.m_dwCookie = cookie;
						sinkHelper.m_OnChangesToStoreComputedDelegate = handler;
						m_aEventSinkHelpers.Add(sinkHelper);
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Unadvises the first sink whose store-changes delegate equals handler, releasing
				/// the connection point when it was the last sink.
				/// </summary>
				public void remove_OnChangesToStoreComputed(_IMobileDeviceEvents_OnChangesToStoreComputedEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_aEventSinkHelpers != null)
						{
							int numEventSinkHelpers = m_aEventSinkHelpers.Count;
							int tmpIndex = 0;
							if (0 < numEventSinkHelpers)
							{
								do
								{
									_IMobileDeviceEvents_SinkHelper sinkHelper = (_IMobileDeviceEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
									if (sinkHelper.m_OnChangesToStoreComputedDelegate != null && sinkHelper.m_OnChangesToStoreComputedDelegate.Equals(handler))
									{
										m_aEventSinkHelpers.RemoveAt(tmpIndex);
										m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
										if (0 == numEventSinkHelpers - 1)
										{
											Marshal.ReleaseComObject(m_ConnectionPoint);
											m_ConnectionPoint = null;
											m_aEventSinkHelpers = null;
										}
										else
										{
											break;
										}
									}
									tmpIndex++;
								}
								while (tmpIndex < numEventSinkHelpers);
								return;
							}
						}
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Advises a new sink whose only delegate is the sync-start handler.
				/// </summary>
				public void add_OnStartingATSync(_IMobileDeviceEvents_OnStartingATSyncEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_ConnectionPoint == null)
						{
							Init();
						}
						_IMobileDeviceEvents_SinkHelper sinkHelper = new _IMobileDeviceEvents_SinkHelper();
	
						int cookie = 0;
						m_ConnectionPoint.Advise(sinkHelper, out cookie);
						sinkHelper.m_dwCookie = cookie;
						sinkHelper.m_OnStartingATSyncDelegate = handler;
						m_aEventSinkHelpers.Add(sinkHelper);
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Unadvises the first sink with an equal sync-start delegate; the loop ends at the
				/// first match or at the end of the list.
				/// </summary>
				public void remove_OnStartingATSync(_IMobileDeviceEvents_OnStartingATSyncEventHandler handler)
				{
					Monitor.Enter(this);
					try
					{
						if (m_aEventSinkHelpers != null)
						{
							int numEventSinkHelpers = m_aEventSinkHelpers.Count;
							int tmpIndex = 0;
							if (0 < numEventSinkHelpers)
							{
								do
								{
									_IMobileDeviceEvents_SinkHelper sinkHelper = (_IMobileDeviceEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
									if (sinkHelper.m_OnStartingATSyncDelegate != null && sinkHelper.m_OnStartingATSyncDelegate.Equals(handler))
									{
										m_aEventSinkHelpers.RemoveAt(tmpIndex);
										m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
										if (0 == numEventSinkHelpers - 1)
										{
											Marshal.ReleaseComObject(m_ConnectionPoint);
											m_ConnectionPoint = null;
											m_aEventSinkHelpers = null;
										}
										else
										{
											break;
										}
									}
									tmpIndex++;
								}
								while (tmpIndex < numEventSinkHelpers);
								return;
							}
						}
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				/// <summary>
				/// Stores the container; nothing is advised until an add_ method runs.
				/// </summary>
				public _IMobileDeviceEvents_EventProvider(object container)
				{
					m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
				}
	            /// <summary>
	            /// Runs Finalize's cleanup, then GC.SuppressFinalize.
	            /// </summary>
	            public void Dispose()
	            {
	                Finalize();
	                GC.SuppressFinalize(this);
	            }
			}
			internal sealed partial class _IWindowsMobileDeviceEvents_EventProvider
			{
				/// <summary>
				/// Called by Dispose. Under the same lock as add and remove, it unadvises every sink
				/// still in the list and releases the connection point; like a finalizer it lets no
				/// exception out, so Dispose always completes.
				/// </summary>
				public void Finalize()
				{
					Monitor.Enter(this);
					try
					{
						if (m_ConnectionPoint != null)
						{
							// Sinks are unadvised by cookie in list order; the list itself is left
							// unchanged.
							foreach (_IWindowsMobileDeviceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
							{
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							}
							// Releases the runtime's reference to the connection point after all
							// the unadvises.
							Marshal.ReleaseComObject(m_ConnectionPoint);
						}
					}
					catch (Exception)
					{
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
			}
			internal sealed partial class _IMDMDeviceEnumEvents_EventProvider
			{
				/// <summary>
				/// Explicit implementation routes += and -= on the interface event to add_ and
				/// remove_, so every subscriber goes through the sink bookkeeping.
				/// </summary>
				event _IMDMDeviceEnumEvents_OnDeviceDetailsAvailableEventHandler _IMDMDeviceEnumEvents_Event.OnDeviceDetailsAvailable
				{
					add { add_OnDeviceDetailsAvailable(value); }
					remove { remove_OnDeviceDetailsAvailable(value); }
				}
				event _IMDMDeviceEnumEvents_OnDeviceDetailsChangedEventHandler _IMDMDeviceEnumEvents_Event.OnDeviceDetailsChanged
				{
					add { add_OnDeviceDetailsChanged(value); }
					remove { remove_OnDeviceDetailsChanged(value); }
				}
				/// <summary>
				/// Same cleanup as the other providers: unadvise each listed sink, release the
				/// connection point and swallow any exception, all under the instance lock.
				/// </summary>
				public void Finalize()
				{
					Monitor.Enter(this);
					try
					{
						// Null means there has been no add since construction or since the last
						// removal, so there is nothing to release.
						if (m_ConnectionPoint != null)
						{
							foreach (_IMDMDeviceEnumEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
							{
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
						}
					}
					catch (Exception)
					{
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
			}
			internal sealed partial class _IMobileDeviceEvents_EventProvider
			{
				/// <summary>
				/// Each of the five interface events below forwards to its matching add_ and
				/// remove_ pair on this provider.
				/// </summary>
				event _IMobileDeviceEvents_OnSyncStateChangedEventHandler _IMobileDeviceEvents_Event.OnSyncStateChanged
				{
					add { add_OnSyncStateChanged(value); }
					remove { remove_OnSyncStateChanged(value); }
				}
				event _IMobileDeviceEvents_OnFileOperationStateChangedEventHandler _IMobileDeviceEvents_Event.OnFileOperationStateChanged
				{
					add { add_OnFileOperationStateChanged(value); }
					remove { remove_OnFileOperationStateChanged(value); }
				}
				event _IMobileDeviceEvents_OnChangesToDeviceComputedEventHandler _IMobileDeviceEvents_Event.OnChangesToDeviceComputed
				{
					add { add_OnChangesToDeviceComputed(value); }
					remove { remove_OnChangesToDeviceComputed(value); }
				}
				event _IMobileDeviceEvents_OnChangesToStoreComputedEventHandler _IMobileDeviceEvents_Event.OnChangesToStoreComputed
				{
					add { add_OnChangesToStoreComputed(value); }
					remove { remove_OnChangesToStoreComputed(value); }
				}
				event _IMobileDeviceEvents_OnStartingATSyncEventHandler _IMobileDeviceEvents_Event.OnStartingATSync
				{
					add { add_OnStartingATSync(value); }
					remove { remove_OnStartingATSync(value); }
				}
				/// <summary>
				/// Unadvises the sinks for all five events together, since they share one list and
				/// one connection point.
				/// </summary>
				public void Finalize()
				{
					Monitor.Enter(this);
					try
					{
						if (m_ConnectionPoint != null)
						{
							foreach (_IMobileDeviceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
							{
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
						}
					}
					catch (Exception)
					{
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
			}
	
	        /// <summary>
	        /// Values are powers of two, so services can be OR-ed together. MDM_BTS_ALL,
	        /// 2147483647, has all 31 low bits set and so covers every defined flag. Without a
	        /// Flags attribute, ToString on a combined value prints the number.
	        /// </summary>
	        public enum BluetoothServices
	        {
	            MDM_BTS_NONE,
	            MDM_BTS_SERVICE_DISCOVERY   = 1,
	            MDM_BTS_SERIAL_PORT         = 2,
	            MDM_BTS_DIALUP_NETWORKING   = 4,
	            MDM_BTS_OBEX_OBJECT_PUSH    = 32,
	            MDM_BTS_OBEX_FILE_TRANSFER  = 64,
	            MDM_BTS_SYNCML_CLIENT       = 256,
	            MDM_BTS_IRMC_SYNC           = 512,
	            MDM_BTS_ACTIVESYNC          = 16384,
	            MDM_BTS_NOKIA_PC_SUITE      = 32768,
	            MDM_BTS_ALL                 = 2147483647
	        }
	
	        /// <summary>
	        /// Powers of two; MDM_CP_ALL is 1+2+4+8+16+32+64+128+256 = 511, every flag at once. The
	        /// device-enumeration sinks receive values of this type.
	        /// </summary>
	        public enum ConnectionProperty
	        {
	            MDM_CP_NONE,
	            MDM_CP_MEDIASTATE       = 1,
	            MDM_CP_COMPORT          = 2,
	            MDM_CP_BTADDRESS        = 4,
	            MDM_CP_IRADDRESS        = 8,
	            MDM_CP_RAPIADDRESS      = 16,
	            MDM_CP_MANUFACTURER     = 32,
	            MDM_CP_DEVICEMODEL      = 64,
	            MDM_CP_DEVICEID         = 128,
	            MDM_CP_DISPLAYNAME      = 256,
	            MDM_CP_ALL              = 511
	        }
	
	        /// <summary>
	        /// Implicit values 0, 1 and 2; IMobileContacts.Sync takes one to pick the store.
	        /// </summary>
	        public enum ContactsStore
	        {
	            MDM_CONTACTSSTORE_VISTA,
	            MDM_CONTACTSSTORE_OUTLOOK,
	            MDM_CONTACTSSTORE_LIVE
	        }
	
	      
	
	        /// <summary>
	        /// Sequential layout with Pack=8 must match the native structure field for field, so
	        /// fields cannot be reordered or inserted. OnDeviceDetailsChanged receives it by ref.
	        /// </summary>
	        [StructLayout(LayoutKind.Sequential, Pack=8)]
	        [Guid("5D2BAA19-7EB6-4270-B14C-EEF97EA52444")]
	        public struct CONNECTIONINFO
	        {
	            public MediaState uMediaState;
	            public int dwComPort;
	            public int dwObexComPort;
	            public ulong btAddress;
	            /// <summary>
	            /// Embedded inline as exactly 260 elements; when marshaled to native, an array of
	            /// any other length makes the marshaler throw ArgumentException.
	            /// </summary>
	            [MarshalAs(UnmanagedType.ByValArray, ArraySubType=(UnmanagedType)80, SizeConst=260)]
	            public sbyte[] irAddress;
	            /// <summary>
	            /// Each string field is marshaled as a BSTR pointer rather than inline characters.
	            /// </summary>
	            [MarshalAs(UnmanagedType.BStr)]
	            public string rapiAddress;
	            [MarshalAs(UnmanagedType.BStr)]
	            public string szObexDevicePath;
	            [MarshalAs(UnmanagedType.BStr)]
	            public string szManufacturer;
	            [MarshalAs(UnmanagedType.BStr)]
	            public string szDeviceModel;
	            [MarshalAs(UnmanagedType.BStr)]
	            public string szDeviceId;
	            [MarshalAs(UnmanagedType.BStr)]
	            public string szDisplayName;
	        }
	
	        /// <summary>
	        /// Sequential layout with Pack=8; the 64-bit fields and the BSTR pointers must stay in
	        /// this order to match the native structure.
	        /// </summary>
	        [StructLayout(LayoutKind.Sequential, Pack=8)]
	        [Guid("7F3DA831-0121-4803-9054-8CFDF68217D3")]
	        public struct FILEINFORMATION
	        {
	            /// <summary>
	            /// Refers to the FileAttributes enum in this namespace; code that also imports
	            /// System.IO must qualify the name.
	            /// </summary>
	            public FileAttributes dwFileAttributes;
	            public ulong ftCreationTime;
	            public ulong ftLastAccessTime;
	            public ulong ftLastModifiedTime;
	            public ulong nFileSize;
	            [MarshalAs(UnmanagedType.BStr)]
	            public string szFullPath;
	            [MarshalAs(UnmanagedType.BStr)]
	            public string szDisplayName;
	            public FilePermissions dwFilePermissions;
	        }
	
	        /// <summary>
	        /// Powers of two with no zero member, so an attribute set is an OR of these values.
	        /// </summary>
	        public enum FileAttributes
	        {
	            MDM_FSATTR_READONLY     = 1,
	            MDM_FSATTR_HIDDEN       = 2,
	            MDM_FSATTR_SYSTEM       = 4,
	            MDM_FSATTR_DIRECTORY    = 16,
	            MDM_FSATTR_ARCHIVE      = 32,
	            MDM_FSATTR_DEVICE       = 64,
	            MDM_FSATTR_NORMAL       = 128,
	            MDM_FSATTR_TEMPORARY    = 256,
	            MDM_FSATTR_SPARSE_FILE  = 512,
	            MDM_FSATTR_REPARSE_POINT    = 1024,
	            MDM_FSATTR_COMPRESSED   = 2048,
	            MDM_FSATTR_OFFLINE      = 4096,
	            MDM_FSATTR_NOT_CONTENT_INDEXED  = 8192,
	            MDM_FSATTR_ENCRYPTED    = 16384,
	            MDM_FSATTR_VIRTUAL      = 65536
	        }
	
	        /// <summary>
	        /// 0 for read, 1 for write; OnFileOperationStateChanged reports the operation kind with
	        /// it.
	        /// </summary>
	        public enum FileOperationType
	        {
	            MDM_FSOP_READ,
	            MDM_FSOP_WRITE
	        }
	
	        /// <summary>
	        /// Bit flags with NONE = 0; read, write and delete can be combined.
	        /// </summary>
	        public enum FilePermissions
	        {
	            MDM_FILEPERM_NONE,
	            MDM_FILEPERM_READ   = 1,
	            MDM_FILEPERM_WRITE  = 2,
	            MDM_FILEPERM_DELETE = 4
	        }
	
	        /// <summary>
	        /// ComImport means the runtime supplies no implementation: calls go to the COM object
	        /// through its runtime wrapper. As a dual interface, it can be called through the
	        /// vtable, where member order matters, or through IDispatch using the DispIds.
	        /// </summary>
	        [ComImport]
	        [Guid("C3CBBDBF-1E32-4503-84FE-1D06D097A7CA")]
	        [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	        public interface IMobileContacts
	        {
	            /// <summary>
	            /// Both strings go out as BSTRs. tpType is marked In and Out, so its value is sent
	            /// and may be replaced when the call returns.
	            /// </summary>
	            [MethodImpl(MethodImplOptions.InternalCall)]
	            [DispId(1)]
	            void Sync([In] ContactsStore ContactStoreType, [In, MarshalAs(UnmanagedType.BStr)] string bstrUsername, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserdata, [In][Out] ref TransportProtocolType tpType);
	            /// <summary>
	            /// Takes no arguments and returns nothing; any failure from the COM call surfaces
	            /// as an exception.
	            /// </summary>
	            [MethodImpl(MethodImplOptions.InternalCall)]
	            [DispId(2)]
	            void AbortSync();
	            /// <summary>
	            /// Takes only the two BSTR strings, with no store or transport argument, unlike
	            /// Sync.
	            /// </summary>
	            [MethodImpl(MethodImplOptions.InternalCall)]
	            [DispId(3)]
	            void SyncThreeWay([In, MarshalAs(UnmanagedType.BStr)] string bstrUsername, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserdata);
	            /// <summary>
	            /// DispId 4 is fixed here; the attribute order on this member does not matter.
	            /// </summary>
	            [DispId(4)]
	            [MethodImpl(MethodImplOptions.InternalCall)]
	            void ForceSlowSync();
	            /// <summary>
	            /// Fills four unsigned counts as out parameters; the caller's variables need no
	            /// initial value.
	            /// </summary>
	            [MethodImpl(MethodImplOptions.InternalCall)]
	            [DispId(5)]
	            void GetChangesToDevice(out uint addCount, out uint modifyCount, out uint deleteCount, out uint failedCount);
	            /// <summary>
	            /// Same shape as GetChangesToDevice, reporting counts for the store side.
	            /// </summary>
	            [MethodImpl(MethodImplOptions.InternalCall)]
	            [DispId(6)]
	            void GetChangesToStore(out uint addCount, out uint modifyCount, out uint deleteCount, out uint failedCount);
	        }
}
