using Android.Runtime;

namespace GitHub.DalsaLia.PhotoViewLib {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnScaleChangedListener']"
	[Register ("com/github/dalsalia/photoview/OnScaleChangedListener", "", "GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListenerInvoker")]
	public interface IOnScaleChangedListener : IJavaObject { 

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnScaleChangedListener']/method[@name='onScaleChange' and count(parameter)=3]"
		[Register ("onScaleChange", "(FFF)V", "GetOnScaleChange_FFFHandler:GitHub.DalsaLia.PhotoViewLib.IOnScaleChangedListenerInvoker, DalsaLia.PhotoView")]
		void OnScaleChange (float scaleFactor, float focusX, float focusY);

	}
}
