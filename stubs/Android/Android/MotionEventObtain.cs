// Stand-in of android.view.MotionEvent's single-pointer events: action, position and times.
namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    public enum MetaKeyStates
    {
        None = 0
    }

    public partial class MotionEvent
    {
        private float x, y;

        public MotionEventActions Action { get; private set; }
        public long DownTime { get; private set; }
        public long EventTime { get; private set; }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
        {
            // metaState is dropped here; Android's obtain keeps it in the event.
            return new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, x = x, y = y };
        }

        public float GetX() => x;

        public float GetY() => y;

        public override string ToString() => $"MotionEvent {{ action={Action}, x={x}, y={y}, eventTime={EventTime} }}";
    }
}
