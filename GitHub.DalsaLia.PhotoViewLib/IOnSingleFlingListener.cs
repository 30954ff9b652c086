using Android.Runtime;

namespace GitHub.DalsaLia.PhotoViewLib {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnSingleFlingListener']"
	[Register ("com/github/dalsalia/photoview/OnSingleFlingListener", "", "GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListenerInvoker")]
	public interface IOnSingleFlingListener : IJavaObject { 

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.dalsalia.photoview']/interface[@name='OnSingleFlingListener']/method[@name='onFling' and count(parameter)=4 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='android.view.MotionEvent'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("onFling", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z", "GetOnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler:GitHub.DalsaLia.PhotoViewLib.IOnSingleFlingListenerInvoker, DalsaLia.PhotoView")]
		bool OnFling (Android.Views.MotionEvent e1, Android.Views.MotionEvent e2, float velocityX, float velocityY);

	}
}
