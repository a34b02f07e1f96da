using Ozeki.VoIP;

namespace DraleRel
{
    /// <summary>
    /// The SIP message manipulator PhoneForm hands to the softphone; it leaves the messages as
    /// they are.
    /// </summary>
    public class SIP_CustomMessageManipulator : ISIPMessageManipulator
    {
    }
}
