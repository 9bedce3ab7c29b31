/*
 * Extension method that waits the given milliseconds without blocking, then closes the form.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Setup
{
	public static class Extension
	{
		public static async Task CloseAfterDelay(this Form form, int millisecondsDelay)
		{
			await Task.Delay(millisecondsDelay);
			form.Close();
		}
	}
}
