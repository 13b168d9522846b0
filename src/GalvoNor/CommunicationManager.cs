/*
 * Picks an ICommunication implementation from a servo type string and sets its DataType; Int16 is
 * the default when no type is given.
 */
using System;

namespace GalvoNor
{
    [Serializable]
    public static class CommunicationManager
    {
        public static ICommunication CreateNewCommunication(string servoType)
        {
            return CreateNewCommunication(servoType, typeof(Int16));
        }

        public static ICommunication CreateNewCommunication(string servoType, Type dataType)
        {
            ICommunication communication = null;

            // Only the exact, case-sensitive strings "SDA" and "SDB" get a CommunicationActivator;
            // every other value, null included, gets a CommunicationAdapter.
            if (servoType == "SDA" || servoType == "SDB")
            {
                communication = new CommunicationActivator(servoType);
            }
            else
            {
                communication = new CommunicationAdapter(servoType);
            }

            if (communication != null)
            {
                communication.DataType = dataType;
            }

            return communication;
        }
    }
}
