namespace BELRIVIO
{
    partial class camProfile
    {
        /// <summary>
        /// Builds the cam curve from nData points of work, starting at index i, one step a call:
        /// INIT lays the points out between MAX_PREAMBLE points before and MAX_POSTAMBLE points
        /// after them, which go on straight along the first and last segments; 1 and 2 solve the natural cubic spline through them
        /// (unit spacing) forward and back, so camDriv holds each point's second derivative / 6,
        /// the form getCamProfile evaluates. Returns the next step, SEQ_CREATE_CAM_DONE at the end.
        /// </summary>
        public int createCamProfile(int seq, int nData, double[] work, int i)
        {
            int n = nData + MAX_PREAMBLE + MAX_POSTAMBLE;
            switch (seq)
            {
                case SEQ_CREATE_CAM_INIT:
                    numBaseData = nData;
                    numPreamble = MAX_PREAMBLE;
                    for (int k = 0; k < n; k++)
                    {
                        int j = k - MAX_PREAMBLE;
                        if (j < 0)
                            camData[k] = work[i] + j * (work[i + 1] - work[i]);
                        else if (j >= nData)
                            camData[k] = work[i + nData - 1] + (j - nData + 1) * (work[i + nData - 1] - work[i + nData - 2]);
                        else
                            camData[k] = work[i + j];
                    }
                    return SEQ_CREATE_CAM_1;
                case SEQ_CREATE_CAM_1:
                    // Forward elimination of d[k-1] + 4 d[k] + d[k+1] = y[k+1] - 2 y[k] + y[k-1],
                    // d at both ends 0; wk keeps the reduced diagonal, camDriv the right side.
                    wk[0] = 1.0;
                    camDriv[0] = 0.0;
                    for (int k = 1; k < n - 1; k++)
                    {
                        double r = k == 1 ? 0.0 : 1.0 / wk[k - 1];
                        wk[k] = 4.0 - r;
                        camDriv[k] = camData[k + 1] - 2.0 * camData[k] + camData[k - 1] - r * camDriv[k - 1];
                    }
                    return SEQ_CREATE_CAM_2;
                case SEQ_CREATE_CAM_2:
                    camDriv[n - 1] = 0.0;
                    for (int k = n - 2; k >= 1; k--)
                        camDriv[k] = (camDriv[k] - camDriv[k + 1]) / wk[k];
                    return SEQ_CREATE_CAM_DONE;
            }
            return SEQ_CREATE_CAM_DONE;
        }
    }
}
