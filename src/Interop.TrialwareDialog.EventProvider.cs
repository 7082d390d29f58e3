/*
 * Routes the interface's BuyProduct subscriptions to add_BuyProduct and remove_BuyProduct.
 * Finalize, holding a lock on the provider, unadvises each stored sink by its cookie, then
 * releases the connection point and discards any exception.
 */
namespace TrialwareDialog {
	
	
	internal sealed partial class __TrialDialog_EventProvider {
		
		event __TrialDialog_BuyProductEventHandler __TrialDialog_Event.BuyProduct {
			add {
				this.add_BuyProduct(value);
			}
			remove {
				this.remove_BuyProduct(value);
			}
		}
		
		public void Finalize() {
			System.Threading.Monitor.Enter(this);
			try {
				// With no connection point, the sink list is not read and nothing is released.
				if ((this.m_ConnectionPoint != null)) {
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					for (; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
						__TrialDialog_SinkHelper tmpSinkHelper = ((__TrialDialog_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
						this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
			}
			catch (System.Exception) {
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
