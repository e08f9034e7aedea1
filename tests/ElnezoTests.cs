using Xunit;

public class ElnezoTests : HostTest
{
    [Fact]
    public void CustomCommandReachesTheControllerAsItStands()
    {
        Elnezo();
        Type("ACM200 CUSTOMCOMMAND OUT 1 FR 2");
        Assert.Equal(new[] { "OUT 1 FR 2" }, Commands);
    }
}
