using Android.Runtime;

namespace GitHub.DalsaLia.PhotoViewLib {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnPhotoTapListener']"
	[Register ("com/github/dalsalia/photoview/OnPhotoTapListener", "", "GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListenerInvoker")]
	public interface IOnPhotoTapListener : IJavaObject { 

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnPhotoTapListener']/method[@name='onPhotoTap' and count(parameter)=3 and parameter[1][@type='android.widget.ImageView'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("onPhotoTap", "(Landroid/widget/ImageView;FF)V", "GetOnPhotoTap_Landroid_widget_ImageView_FFHandler:GitHub.DalsaLia.PhotoViewLib.IOnPhotoTapListenerInvoker, DalsaLia.PhotoView")]
		void OnPhotoTap (Android.Widget.ImageView view, float x, float y);

	}
}
