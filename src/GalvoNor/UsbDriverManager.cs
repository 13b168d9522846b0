/*
 * Creates the USB driver for a servo type or a driver name and keeps the one current instance in a
 * static field. Each call disposes the previous driver before building the next, so at most one
 * driver stays alive and any earlier reference points to a disposed object. The overloads without
 * a type set DataType to Int16.
 */
using System;

namespace GalvoNor
{
    [Serializable]
    public static class UsbDriverManager
    {
        /// <summary>
        /// Shared by all overloads and replaced on every call.
        /// </summary>
        static IUsbDriver driver;

        public static IUsbDriver CreateNewUsbDriver(ServoTypes servoType)
        {
            return CreateNewUsbDriver(servoType, typeof(Int16));
        }

        /// <summary>
        /// Servo types that neither support LRAP nor equal SDA or SDB get a TRC_USB driver.
        /// </summary>
        public static IUsbDriver CreateNewUsbDriver(ServoTypes servoType, Type dataType)
        {
            if (driver != null)
            {
                driver.Dispose();
                driver = null;
            }

            // LRAP support is checked first, so a type that also matches SDA or SDB still gets the
            // LRAP driver.
            if(GlobalVariable.IsLRAPUSBSupport(servoType) ){
                if (driver == null)
                {
                    driver = new LRAP_USB();
                }
            }
            else if (servoType == ServoTypes.SDA || servoType == ServoTypes.SDB)
            {
                if (driver == null)
                {
                    driver = new SI_USB();
                }
            }
            else
            {
                if (driver == null)
                {
                    driver = new TRC_USB();
                }
            }

            if (driver != null)
            {
                driver.DataType = dataType;
            }

            return driver;
        }

        public static IUsbDriver CreateNewUsbDriver(string drvName)
        {

            return CreateNewUsbDriver(drvName, typeof(Int16));
        }

        public static IUsbDriver CreateNewUsbDriver(string drvName, Type dataType)
        {
            if (driver != null)
            {
                driver.Dispose();
                driver = null;
            }

            // Matching is exact and case-sensitive; any other name, null included, gives TRC_USB.
            switch (drvName)
            {
                case "SI_USB":
                    driver = new SI_USB();
                    break;
                case "LRAP_USB":
                    driver = new LRAP_USB();
                    break;
                default:
                    driver = new TRC_USB();
                    break;
            }

            if (driver != null)
            {
                driver.DataType = dataType;
            }

            return driver;
        }
    }
}
