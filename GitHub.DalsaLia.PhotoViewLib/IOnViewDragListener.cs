using Android.Runtime;

namespace GitHub.DalsaLia.PhotoViewLib {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnViewDragListener']"
	[Register ("com/github/dalsalia/photoview/OnViewDragListener", "", "GitHub.DalsaLia.PhotoViewLib.IOnViewDragListenerInvoker")]
	public interface IOnViewDragListener : IJavaObject { 

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnViewDragListener']/method[@name='onDrag' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("onDrag", "(FF)V", "GetOnDrag_FFHandler:GitHub.DalsaLia.PhotoViewLib.IOnViewDragListenerInvoker, DalsaLia.PhotoView")]
		void OnDrag (float dx, float dy);

	}
}
