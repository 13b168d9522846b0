/*
 * Evaluates a cam curve by cubic interpolation between entries of static tables, which every
 * instance shares. The test routine steps createCamProfile until it reports SEQ_CREATE_CAM_DONE,
 * then samples the curve.
 */
namespace BELRIVIO
{
    partial class camProfile
    {
        private static int numBaseData, numPreamble;
        private static double[] camData = new double[731],
                               camDriv = new double[731],
                               wk = new double[731];

        private const int SEQ_CREATE_CAM_INIT = 0;
        private const int SEQ_CREATE_CAM_1 = 1;
        private const int SEQ_CREATE_CAM_2 = 2;
        private const int SEQ_CREATE_CAM_3 = 3;
        private const int SEQ_CREATE_CAM_DONE = -1;
        private const int MAX_PREAMBLE = 5;
        private const int MAX_POSTAMBLE = 5;
        private const int MAX_CAM_PROFILE = (726 + MAX_PREAMBLE);

        public double getCamProfile(double x)
        {
            double cData;
            // Maps x in 0..1 onto a table position offset by numPreamble; with numBaseData 11 and
            // numPreamble 5, x = 0.25 gives 7.5, so si = 7 and s = 0.5.
            double s = x * (numBaseData - 1) + numPreamble;
            int si = (int)s;
            s -= si;

            // Horner form of a cubic in s that equals camData[si] at s = 0 and camData[si + 1] at
            // s = 1.
            cData = (((camDriv[si + 1] - camDriv[si]) * s + camDriv[si] * 3.0) * s + (camData[si + 1] - camData[si] - (camDriv[si] * 2.0 + camDriv[si + 1]))) * s + camData[si];
            return cData;
        }

        public int createTest()
        {
            int i;
            int retSeqCreateCam;
            double s;
            double cData;
            double[] work = {400.0, 450.0, 600.0, 900.0, 500.0, 750.0, 600.0, 600.0, 800.0, 1000.0, 800.0};

            i = SEQ_CREATE_CAM_INIT;
            retSeqCreateCam = SEQ_CREATE_CAM_INIT;
            do
            {
                // Each call receives the previous call's return value as its current step.
                retSeqCreateCam = createCamProfile(retSeqCreateCam, 11, work, i);
            } while (!(SEQ_CREATE_CAM_DONE == retSeqCreateCam));

            s = 0.0;
            int i2 = 100;
            int j = 0;
            // Reads 101 evenly spaced positions, 0/100 through 100/100.
            while (j <= i2)
            {
                s = (double)j / (double)i2;
                cData = getCamProfile(s);
                j++;
            }
            return (0);
        }
    }
}
