/*
 * Checks that the wheel clamps out-of-range values to its bounds and raises ValueChanged for each
 * change.
 */
using SteeringWheelCtrl;
using Xunit;

public class SteeringWheelTests
{
    [Fact]
    public void SettingValueRaisesValueChangedAndStaysWithinRange()
    {
        using (var wheel = new _c279_ { Minimum = -1, Maximum = 1 })
        {
            int raised = 0;
            wheel.ValueChanged += (s, e) => raised++;
            wheel.Value = 0.5;
            Assert.Equal(0.5, wheel.Value);
            // 5 exceeds Maximum, so it clamps to 1.
            wheel.Value = 5;
            Assert.Equal(1, wheel.Value);
            wheel.Value = -5;
            Assert.Equal(-1, wheel.Value);
            // All three assignments changed the stored value, each raising one event.
            Assert.Equal(3, raised);
        }
    }
}
