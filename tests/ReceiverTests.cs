/*
 * Each test registers receivers with the harness, types lines such as "RX7 ROTATE 90", then checks
 * the device commands collected in Commands and the feedback lines collected in Lines. Most tests
 * call Elnezo() before registering receivers; the poll test registers first and calls Elnezo(1).
 * Several tests register a second receiver, or a transmitter with the same number, so they can
 * show that commands and replies reach only the addressed unit.
 */
using System.Linq;
using Xunit;

public class ReceiverTests : HostTest
{
    [Theory]
    [InlineData(0, "FR", "SWITCHALL")]
    [InlineData(1, "VFR", "SWITCHVIDEO")]
    [InlineData(2, "AFR", "SWITCHAUDIO")]
    [InlineData(3, "RFR", "SWITCHIR")]
    [InlineData(4, "SFR", "SWITCHRS232")]
    [InlineData(5, "UFR", "SWITCHUSB")]
    [InlineData(6, "CFR", "SWITCHCEC")]
    public void JoinRoutesTheModeInMatrixMode(int mode, string code, string output)
    {
        Elnezo();
        Receiver(7, autoMatrixMode: 1);
        // The join is released with "JOIN 0", yet only one route is expected, so the release sends
        // nothing. With mode 2, for example, the route is "OUT 7 AFR 3" and the feedback is "RX7
        // SWITCHAUDIO = 3".
        Type("RX7 TRANSMITTER 3", "RX7 MODE " + mode, "RX7 JOIN 1", "RX7 JOIN 0");
        // "MODE MX" comes first because the receiver is registered with autoMatrixMode set to 1.
        Assert.Equal(new[] { "OUT 7 MODE MX", "OUT 7 " + code + " 3" }, Commands);
        Assert.Contains("RX7 " + output + " = 3", Lines);
    }

    [Theory]
    [InlineData(1, new[] { "OUT 7 FR 3" })]
    [InlineData(0, new string[0])]
    public void AutoJoinRoutesAllOnATransmitterChange(int autoJoinMode, string[] commands)
    {
        Elnezo();
        Receiver(7, autoJoinMode: autoJoinMode);
        // The mode is set to 1 (video) before the transmitter changes, but the expected auto-join
        // route is FR (all), so auto-join ignores the selected mode.
        Type("RX7 MODE 1", "RX7 TRANSMITTER 3");
        Assert.Equal(commands, Commands);
        // Count doubles as the expectation: one SWITCHALL line when auto-join is on, none when it
        // is off.
        Assert.Equal(autoJoinMode, Count("RX7 SWITCHALL = 3"));
    }

    [Fact]
    public void ReceiverCecSendsOnAndOff()
    {
        Elnezo();
        Receiver(7);
        Type("RX7 RECEIVER_CEC 1", "RX7 RECEIVER_CEC 0");
        Assert.Equal(new[] { "OUT 7 CEC ON", "OUT 7 CEC OFF" }, Commands);
    }

    [Theory]
    [InlineData("FASTSWITCHING", "FAST")]
    [InlineData("HDR", "HDR")]
    [InlineData("STRETCH", "STRETCH")]
    [InlineData("HDCP_MANAGE", "DGB")]
    public void OnAndOffPushesSendAndSetFeedback(string input, string command)
    {
        Elnezo();
        Receiver(7);
        // The release "_ON 0" must send nothing, so only two commands are expected from three
        // typed lines.
        Type("RX7 " + input + "_ON 1", "RX7 " + input + "_ON 0", "RX7 " + input + "_OFF 1");
        Assert.Equal(new[] { "OUT 7 " + command + " ON", "OUT 7 " + command + " OFF" }, Commands);
        Assert.Contains("RX7 " + input + "_FB = 1", Lines);
        Assert.Contains("RX7 " + input + "_FB = 0", Lines);
    }

    [Fact]
    public void MatrixAndVideoWallModesSetTheMode()
    {
        Elnezo();
        Receiver(7);
        Type("RX7 MATRIX_MODE 1", "RX7 VIDEO_WALL_MODE 1");
        Assert.Equal(new[] { "OUT 7 MODE MX", "OUT 7 MODE VW" }, Commands);
    }

    [Fact]
    public void RotateTakesOnlyRightAnglesAndSendsTheirStep()
    {
        Elnezo();
        Receiver(7);
        // The step sent is the angle divided by 90, so 270 becomes 3. An angle of 45 yields
        // neither a command nor feedback.
        Type("RX7 ROTATE 90", "RX7 ROTATE 180", "RX7 ROTATE 270", "RX7 ROTATE 0", "RX7 ROTATE 45");
        Assert.Equal(new[] { "OUT 7 ROTATE 1", "OUT 7 ROTATE 2", "OUT 7 ROTATE 3", "OUT 7 ROTATE 0" }, Commands);
        // The lines are filtered to RX7 because Lines also holds "CMD: " echoes of the commands
        // sent.
        Assert.Equal(new[] { "RX7 ROTATE_FB = 90", "RX7 ROTATE_FB = 180", "RX7 ROTATE_FB = 270", "RX7 ROTATE_FB = 0" }, Lines.Where(line => line.StartsWith("RX7")));
    }

    [Fact]
    public void ScalerTakesUpToThirteen()
    {
        Elnezo();
        Receiver(7);
        Type("RX7 SCALER 13", "RX7 SCALER 14");
        Assert.Equal(new[] { "OUT 7 RES 13" }, Commands);
        // 14 is out of range, so Lines holds only the echo and feedback for 13.
        Assert.Equal(new[] { "CMD: OUT 7 RES 13", "RX7 SCALER_FB = 13" }, Lines.ToArray());
    }

    [Fact]
    public void GuestModeStartsAndStopsForThisReceiverOnly()
    {
        Elnezo();
        Receiver(7);
        Receiver(8);
        Type("RX7 GUESTRECIEVERSTART 1");
        Assert.Contains("RX7 GUESTMODEACTIVE = 1", Lines);
        // Receiver 8 is registered only to prove that guest mode stays off for it.
        Assert.DoesNotContain("RX8 GUESTMODEACTIVE = 1", Lines);
        Type("RX7 GUESTRECIEVERSTOP 1");
        Assert.Equal(new[] { "OUT 7 GUEST", "CLOSEACMGUEST" }, Commands);
        Assert.Contains("RX7 GUESTMODEACTIVE = 0", Lines);
    }

    [Fact]
    public void Rs232GoesOutOnTheGuestLinkAndItsReplyToThisReceiverOnly()
    {
        Elnezo();
        Receiver(7);
        Receiver(8);
        Transmitter(7);
        Type("RX7 GUESTRECIEVERSTART 1", "RX7 RECEIVERRS232 hello");
        // The typed text is expected both on the RS232 link and back as receiver 7's FEEDBACK.
        WaitFor("RS232: hello");
        WaitFor("RX7 FEEDBACK = hello");
        Type("RX7 GUESTRECIEVERSTOP 1");
        // Receiver 8 and transmitter 7 share the link setup, but neither may show the reply.
        Assert.DoesNotContain(Lines, line => line.StartsWith("RX8 FEEDBACK") || line.StartsWith("TX7 FEEDBACK"));
    }

    /// <summary>
    /// The expected values are those of receivers 1 and 2 in the device stand-in's state.json.
    /// </summary>
    [Fact]
    public void PollFillsEachReceiversStatusInDegrees()
    {
        Receiver(1);
        Receiver(2);
        // The rotation typed before the poll is expected to be replaced by the polled value 0.
        Type("RX2 ROTATE 90");
        Elnezo(1);
        WaitFor("RX2 ROTATE_FB = 0");
        foreach (var line in new[] {
            "RX1 NAME$ = Lounge TV", "RX1 MODEL$ = RX-100", "RX1 IP$ = 169.254.2.1", "RX1 MAC_ADDR$ = 00:1e:c0:00:01:01",
            "RX1 SWITCHALL = 2", "RX1 SWITCHVIDEO = 2", "RX1 SWITCHAUDIO = 1", "RX1 SWITCHIR = 2",
            "RX1 SWITCHRS232 = 1", "RX1 SWITCHUSB = 2", "RX1 SWITCHCEC = 1", "RX1 FASTSWITCHING_FB = 1",
            "RX1 HDR_FB = 1", "RX1 HDCP_MANAGE_FB = 1", "RX1 MATRIX_MODE_FB = 1", "RX1 STRETCH_FB = 1",
            "RX2 NAME$ = Kitchen TV", "RX2 SWITCHAUDIO = 2", "RX2 VIDEO_WALL_FB = 1" })
            Assert.Contains(line, Lines);
        // Exactly one ROTATE_FB line arrives for receiver 1, given in degrees (180), not as a
        // step.
        Assert.Equal(new[] { "RX1 ROTATE_FB = 180" }, Lines.Where(line => line.StartsWith("RX1 ROTATE_FB")));
        // Each receiver's values must land only on its own number.
        Assert.DoesNotContain("RX2 NAME$ = Lounge TV", Lines);
        Assert.DoesNotContain("RX1 VIDEO_WALL_FB = 1", Lines);
    }

    [Fact]
    public void RebootRebootsThisReceiverOnPush()
    {
        Elnezo();
        Receiver(7);
        Type("RX7 REBOOT_RECEVIER 1", "RX7 REBOOT_RECEVIER 0");
        // Only the push reboots. The command has no space between OUT and the number.
        Assert.Equal(new[] { "OUT7 RB" }, Commands);
    }
}
