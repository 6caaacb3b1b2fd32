/*
 * Bridges managed delegates to a COM connection point. Each added handler gets its own sink
 * helper, advised separately, and the helper keeps its cookie for the later unadvise. The
 * connection point is looked up lazily on the first add through Init, using the container passed
 * to the constructor. Removing the last helper releases the connection point and clears the list,
 * so a later add looks it up again. All accessors lock on the instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Reflection;
namespace BrineNex
{
	internal sealed partial class _IBrowserAppletEvents_EventProvider : _IBrowserAppletEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Set once by the constructor; the cast there throws if the object passed in does not
		/// implement IConnectionPointContainer.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink helper per added handler, in the order they were added; null before the first
		/// add and again after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until Init runs and reset to null when the last helper is removed, which tells the
		/// add methods to call Init again.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point by the event interface's GUID and starts a new, empty
		/// helper list, replacing any earlier one.
		/// </summary>
		private void Init()
		{
			System.Guid tmpGuid = typeof(_IBrowserAppletEvents).GUID;
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out this.m_ConnectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		public void add_ShowFullScreen(_IBrowserAppletEvents_ShowFullScreenEventHandler handler)
		{
			lock(this)
			{
				if ((this.m_ConnectionPoint == null))
				{
					this.Init();
				}
				_IBrowserAppletEvents_SinkHelper tmpSinkHelper = new _IBrowserAppletEvents_SinkHelper();
				int cookie = 0;
				// The sink is advised before its delegate is set; while the delegate is still
				// null, the helper's event methods return without doing anything.
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_ShowFullScreenDelegate = handler;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		
		public void remove_ShowFullScreen(_IBrowserAppletEvents_ShowFullScreenEventHandler handler)
		{
			lock(this)
			{
				if ((this.m_aEventSinkHelpers == null))
				{
					return;
				}
				// count is read before the loop, but the loop breaks right after RemoveAt, so the
				// shifted indices are never visited.
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; (index < count); index = (index + 1))
				{
					_IBrowserAppletEvents_SinkHelper tmpSinkHelper = ((_IBrowserAppletEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
					// Matches by delegate equality, and only the first matching helper is removed,
					// so a handler added twice must be removed twice.
					if (((tmpSinkHelper.m_ShowFullScreenDelegate != null) 
								&& tmpSinkHelper.m_ShowFullScreenDelegate.Equals(handler)))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						// count == 1 means the removed helper was the only one; the connection
						// point is released and both fields are cleared so the next add runs Init.
						if ((count == 1))
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		public void add_ShowWnd(_IBrowserAppletEvents_ShowWndEventHandler handler)
		{
			lock(this)
			{
				if ((this.m_ConnectionPoint == null))
				{
					this.Init();
				}
				_IBrowserAppletEvents_SinkHelper tmpSinkHelper = new _IBrowserAppletEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_ShowWndDelegate = handler;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}
		
		public void remove_ShowWnd(_IBrowserAppletEvents_ShowWndEventHandler handler)
		{
			lock(this)
			{
				if ((this.m_aEventSinkHelpers == null))
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; (index < count); index = (index + 1))
				{
					_IBrowserAppletEvents_SinkHelper tmpSinkHelper = ((_IBrowserAppletEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
					// Matches only on the ShowWnd delegate, so helpers created for ShowFullScreen
					// are skipped.
					if (((tmpSinkHelper.m_ShowWndDelegate != null) 
								&& tmpSinkHelper.m_ShowWndDelegate.Equals(handler)))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if ((count == 1))
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		public _IBrowserAppletEvents_EventProvider(Object container)
		{
			this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
		}
		
		/// <summary>
		/// Runs the instance's non-public Finalize through reflection, then suppresses finalization
		/// so the garbage collector does not run it a second time.
		/// </summary>
		public void Dispose()
		{
			this.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}
