using Android.Runtime;

namespace GitHub.DalsaLia.PhotoViewLib {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnOutsidePhotoTapListener']"
	[Register ("com/github/dalsalia/photoview/OnOutsidePhotoTapListener", "", "GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListenerInvoker")]
	public interface IOnOutsidePhotoTapListener : IJavaObject { 

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnOutsidePhotoTapListener']/method[@name='onOutsidePhotoTap' and count(parameter)=1 and parameter[1][@type='android.widget.ImageView']]"
		[Register ("onOutsidePhotoTap", "(Landroid/widget/ImageView;)V", "GetOnOutsidePhotoTap_Landroid_widget_ImageView_Handler:GitHub.DalsaLia.PhotoViewLib.IOnOutsidePhotoTapListenerInvoker, DalsaLia.PhotoView")]
		void OnOutsidePhotoTap (Android.Widget.ImageView imageView);

	}
}
