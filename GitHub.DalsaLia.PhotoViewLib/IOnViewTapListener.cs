using Android.Runtime;

namespace GitHub.DalsaLia.PhotoViewLib {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnViewTapListener']"
	[Register ("com/github/dalsalia/photoview/OnViewTapListener", "", "GitHub.DalsaLia.PhotoViewLib.IOnViewTapListenerInvoker")]
	public interface IOnViewTapListener : IJavaObject { 

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnViewTapListener']/method[@name='onViewTap' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("onViewTap", "(Landroid/view/View;FF)V", "GetOnViewTap_Landroid_view_View_FFHandler:GitHub.DalsaLia.PhotoViewLib.IOnViewTapListenerInvoker, DalsaLia.PhotoView")]
		void OnViewTap (Android.Views.View view, float x, float y);

	}
}
