/*
 * xUnit tests for ServiceStatus, used through IServiceStatus. Each test starts from a fresh status
 * built by newStatus, with type Echo, endpoint Queue, health Healthy and a 30-second interval. The
 * tests check the order of the change events across transitions and reset, the fields copied into
 * the heartbeat and component messages, and the attributes and per-session elements of the admin
 * XML.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Aspen.ixreRio.Admin.Message;
using Aspen.ixreRio.Message;
using Aspen.ixreRio.Service;
using Xunit;

public class ServiceStatusTests
{
    private static IServiceStatus newStatus()
    {
        return new ServiceStatus { ServiceType = "Echo", ServiceEndpointType = "Queue", HealthCode = HealthCode.Healthy, Heartbeat = new Heartbeat { Interval = 30 } };
    }

    [Fact]
    public void TransitionsAndResetChangeTheStateAndRaiseTheEvent()
    {
        var status = newStatus();
        status.ServiceSessions["s1"] = new ServiceSession { UserID = "alice" };
        var indicators = new List<StatusIndicator>();
        // Reads the indicator from the sender at each raise, so this works only because
        // ServiceStatus passes itself and changes its state before raising.
        status.OnServiceStatusChange += (sender, e) => indicators.Add(((IServiceStatus)sender).StatusIndicator);

        status.transitionToStartupState();
        status.transitionToShutdownState();
        status.resetStatus();

        // Three calls give three events in call order. Unknown comes last because reset clears the
        // indicator before it raises.
        Assert.Equal(new[] { StatusIndicator.Startup, StatusIndicator.Shutdown, StatusIndicator.Unknown }, indicators);
        Assert.Equal(HealthCode.Unknown, status.HealthCode);
        // The session added before the transitions is gone after reset.
        Assert.Empty(status.ServiceSessions);
    }

    [Fact]
    public void HeartbeatAndComponentStatusMessagesCarryTheStatus()
    {
        var status = newStatus();
        status.transitionToStartupState();

        var heartbeat = status.createHeartbeatMessage();
        var component = status.createComponentStatusMessage();

        // The tuple compares all three heartbeat fields in one assertion.
        Assert.Equal(("Echo", HealthCode.Healthy, 30), (heartbeat.ServiceType, heartbeat.HealthCode, heartbeat.Heartbeat.Interval));
        Assert.Equal(("Echo", "Queue", HealthCode.Healthy, StatusIndicator.Startup),
            (component.ServiceType, component.ServiceEndpointType, component.HealthCode, component.StatusIndicator));
    }

    [Fact]
    public void AdminStatusMessageHasTheStatusAndASessionElementPerSession()
    {
        var status = newStatus();
        status.transitionToStartupState();
        status.ServiceSessions["s1"] = new ServiceSession { UserID = "alice" };
        status.ServiceSessions["s2"] = new ServiceSession { UserID = "bob" };

        // Parsing the string back checks attributes by name rather than by text layout.
        var xml = XElement.Parse(status.createAdminStatusMessage());

        Assert.Equal("ServiceStatus", xml.Name.LocalName);
        // Enums come out as their names and the interval as "30".
        Assert.Equal(new[] { "Echo", "Queue", "Healthy", "30", "Startup" },
            new[] { "ServiceType", "ServiceEndpointType", "HealthCode", "Heartbeat", "StatusIndicator" }.Select(name => (string)xml.Attribute(name)));
        // Expects the sessions in the order they were added.
        Assert.Equal(new[] { "s1=alice", "s2=bob" }, xml.Elements("Session").Select(session => session.Attribute("ID").Value + "=" + session.Attribute("UserID").Value));
    }
}
