/*
 * Builds chains from shared axes, with tool direction (0, 0, 1) and orientation (1, 0, 0), walks
 * each with one checker, and compares the warning codes in order. The first test walks a faulty
 * chain and then a sound one, showing that warnings do not carry over between walks.
 */
using System.Linq;
using Veltelio.Postprocessor.CommonResources.Properties;
using Veltelio.Postprocessor.Dom.Fundamental;
using Veltelio.Postprocessor.Dom.Kinematics;
using Xunit;

namespace Veltelio.Postprocessor.Dom.UILogic.Tests
{
  public class uilKinematicsCheckerTests
  {
    private static readonly domPoint3D s_tool = new domPoint3D(0, 0, 1);
    private static readonly domPoint3D s_orientation = new domPoint3D(1, 0, 0);
    private static readonly domAxis s_x = new domAxis("X", new domPoint3D(1, 0, 0), -100, 0, 100);
    private static readonly domAxis s_y = new domAxis("Y", new domPoint3D(0, 1, 0), -100, 0, 100);
    private static readonly domAxis s_z = new domAxis("Z", new domPoint3D(0, 0, 1), -100, 0, 100);
    private static readonly domAxisRotary s_c = new domAxisRotary("C", new domPoint3D(0, 0, 1), -180, 0, 180);
    private static readonly domAxisRotary s_a = new domAxisRotary("A", new domPoint3D(1, 0, 0), -90, 0, 90);
    private uilKinematicsChecker m_checker = new uilKinematicsChecker();

    private string[] Check(domPoint3D a_tool, domPoint3D a_orientation, params IAxisRO[] a_axes)
    {
      m_checker.Visit(new domKinematics(new domKinematicChainHead(new domAttachPoint(a_tool)), a_orientation, a_axes));
      return m_checker.Warnings.Select(w => w.Code).ToArray();
    }

    private string[] Check(params IAxisRO[] a_axes)
    {
      return Check(s_tool, s_orientation, a_axes);
    }

    [Fact]
    public void SoundFiveAxisChainGivesNoWarningAfterAFaultyWalk()
    {
      Assert.Equal(new[] { "D1002" }, Check(new domAxis("X", s_x.Direction, -100, 150, 100), s_y, s_z, s_c, s_a));
      Assert.Equal("The home 150 of X is above its maximum 100.", m_checker.Warnings[0].Text);
      Assert.Empty(Check(s_x, s_y, s_z, s_c, s_a));
    }

    [Fact]
    public void DirectionsAndLimits()
    {
      // A zero direction gives D1001 with the axis name in its text.
      Assert.Equal(new[] { "D1001" }, Check(s_x, s_y, s_z, new domAxisRotary("C", new domPoint3D(0, 0, 0), -1, 0, 1), s_a));
      Assert.Equal("C has a zero direction.", m_checker.Warnings[0].Text);
      // A zero head direction gives D1001 and also D1010, the code that an orientation equal to
      // the head's direction gets.
      Assert.Equal(new[] { "D1001", "D1010" }, Check(new domPoint3D(0, 0, 0), s_orientation, s_x, s_y, s_z, s_c, s_a));
      Assert.StartsWith(Strings.s71574000, m_checker.Warnings[0].Text);
      Assert.Equal(new[] { "D1003" }, Check(s_x, new domAxis("Y", s_y.Direction, -100, -150, 100), s_z, s_c, s_a));
      Assert.Equal("The home -150 of Y is below its minimum -100.", m_checker.Warnings[0].Text);
    }

    [Fact]
    public void LinearAxesAndOrder()
    {
      // Two linear axes are fewer than three: D1005.
      Assert.Equal(new[] { "D1005" }, Check(s_x, s_y, s_c, s_a));
      // A fourth linear axis gives D1006 even though it repeats X's direction.
      Assert.Equal(new[] { "D1006" }, Check(s_x, s_y, s_z, new domAxis("W", s_x.Direction, -1, 0, 1), s_c, s_a));
      // W at (1, 1, 0) has a cosine of about 0.707 with X, which is not below the tolerance, so
      // the three axes are not perpendicular: D1007.
      Assert.Equal(new[] { "D1007" }, Check(s_x, s_y, new domAxis("W", new domPoint3D(1, 1, 0), -1, 0, 1), s_c, s_a));
      // C stands between X and Y: D1011. Rotary axes all before the linear ones pass.
      Assert.Equal(new[] { "D1011" }, Check(s_x, s_c, s_y, s_z, s_a));
      Assert.Empty(Check(s_c, s_a, s_x, s_y, s_z));
    }

    [Fact]
    public void RotaryAxes()
    {
      // C comes last and is parallel to the tool, with a cosine of 1: D1012.
      Assert.Equal(new[] { "D1012" }, Check(s_x, s_y, s_z, s_a, s_c));
      Assert.Equal("Rotary axis C is parallel to the head's direction.", m_checker.Warnings[0].Text);
      // B at (0, 1, 1) has a cosine of about 0.707 with the tool, so it is neither parallel nor
      // perpendicular: D1004.
      Assert.Equal(new[] { "D1004" }, Check(s_x, s_y, s_z, s_c, new domAxisRotary("B", new domPoint3D(0, 1, 1), -1, 0, 1)));
      // Three rotary axes, even with A repeated, exceed two: D1008.
      Assert.Equal(new[] { "D1008" }, Check(s_x, s_y, s_z, s_c, s_a, s_a));
    }

    [Fact]
    public void Orientation()
    {
      Assert.Equal(new[] { "D1009" }, Check(s_tool, new domPoint3D(0, 0, 0), s_x, s_y, s_z, s_c, s_a));
      Assert.Equal("The orientation of " + Strings.s71574000 + " is zero.", m_checker.Warnings[0].Text);
      // An orientation equal to the head's direction has a cosine of 1, not perpendicular: D1010.
      Assert.Equal(new[] { "D1010" }, Check(s_tool, s_tool, s_x, s_y, s_z, s_c, s_a));
    }
  }
}
