// Stand-in for the framework's touch options (bririlin.unity.surface.TouchOption): it keeps the values and
// margins it is given, for surface.GameView to print with the touch area.
using System.Collections.Generic;

namespace bririlin.unity.surface
{
    public class TouchOption
    {
        private readonly List<int> values_ = new List<int>();
        private int[] margin_ = new int[4];

        public static TouchOption Create(params int[] values)
        {
            TouchOption option = new TouchOption();
            option.values_.AddRange(values);
            return option;
        }

        public TouchOption ExtendValues(int value)
        {
            values_.Add(value);
            return this;
        }

        public TouchOption Margin(int left, int top, int right, int bottom)
        {
            margin_ = new int[] { left, top, right, bottom };
            return this;
        }

        public override string ToString()
        {
            return "values=" + string.Join(",", values_) + " margin=" + string.Join(",", margin_);
        }
    }
}
