using Android.Runtime;

namespace GitHub.DalsaLia.PhotoViewLib {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnMatrixChangedListener']"
	[Register ("com/github/dalsalia/photoview/OnMatrixChangedListener", "", "GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListenerInvoker")]
	public interface IOnMatrixChangedListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnMatrixChangedListener']/method[@name='onMatrixChanged' and count(parameter)=1 and parameter[1][@type='android.graphics.RectF']]"
		[Register ("onMatrixChanged", "(Landroid/graphics/RectF;)V", "GetOnMatrixChanged_Landroid_graphics_RectF_Handler:GitHub.DalsaLia.PhotoViewLib.IOnMatrixChangedListenerInvoker, DalsaLia.PhotoView")]
		void OnMatrixChanged (Android.Graphics.RectF rect);

	}
}
