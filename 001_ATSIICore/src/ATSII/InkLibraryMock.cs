/*
 * GetInks builds a new array of twelve sample inks on every call, allocating new arrays, ColorData
 * and Ink objects each time. Each ink is built in the same two steps. First, a literal array of 31
 * numbers is wrapped in a ColorData with fixed settings: illuminant/observer D50_2, density status
 * STATUS_T and calibration space ALRALIO08. Then that ColorData goes to an Ink with a name, the
 * library name "DefaultLibrary", a density response and standard type NONE.
 */
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Targets;
using AlraLio.ColorEnumerations;


namespace ATSII
{
    /// <summary>
    /// The class has no fields, and GetInks is static, so it is called on the type without creating
    /// an instance.
    /// </summary>
    public class InkLibraryMock
    {
        /// <summary>
        /// Empty; GetInks relies on nothing set up here.
        /// </summary>
        public InkLibraryMock()
        {
        }

        /// <summary>
        /// The order is fixed. Index 0 to 3 hold SamplePink, SampleSilver, SampleGold and
        /// SamplePurple. Index 4 to 6 hold Yellow, Magenta and Cyan, then 7 White, 8 DarkCyan, 9
        /// Black, 10 Green and 11 Orange. Reordering the assignments changes which ink a given
        /// index returns.
        /// </summary>
        public static Ink[] GetInks()
        {
            // The length must equal the number of slots filled below. A larger length would leave
            // null entries at the end, and an assignment past index 11 would throw
            // IndexOutOfRangeException.
            Ink[] inks = new Ink[12];

            ColorData spectralData1;
            // Like the other eleven arrays in this method, this one holds 31 numbers, which are
            // handed to ColorData as written.
            double[] spectralDataArray1 = {29.87,38.19,44.21,46.9,47.1,44.99,40.4,34.38,
                                            24.33,17.19,11.67,7.89,5.39,3.6,3.58,4.2,6.87,
                                            12.22,23.8,51.78,80.28,91.69,94.43,92.98,89.66,
                                            88.26,87.23,86.08,84.96,83.98,83.13};
            // All twelve ColorData objects are built with these same three settings, so a change
            // meant for every ink has to be made in each of the twelve constructor calls.
            spectralData1 = new ColorData(spectralDataArray1,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            // The library name "DefaultLibrary" and EStandardType.NONE are the same for every ink
            // here; only the name, density response and data array differ from one ink to the
            // next.
            inks[0] = new Ink("SamplePink","DefaultLibrary", EDensityResponse.MAGENTA_RESPONSE, spectralData1, EStandardType.NONE);

            ColorData spectralData2;
            double[] spectralDataArray2 = {22.65,24.32,25.79,26.43,26.5,26.35,26.24,26.18,
                                            26.2,26.19,26.13,26.08,25.99,25.82,25.88,25.78,
                                            25.64,25.59,25.59,25.59,25.58,25.52,25.43,25.33,
                                            25.24,25.19,25.14,25.01,24.85,24.72,24.59};
            spectralData2 = new ColorData(spectralDataArray2,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            // SampleSilver gets VISUAL_RESPONSE, the same response that White and Black get below.
            inks[1] = new Ink("SampleSilver", "DefaultLibrary", EDensityResponse.VISUAL_RESPONSE,
                                  spectralData2, EStandardType.NONE);

            ColorData spectralData3;
            double[] spectralDataArray3 = {6.64,6.61,6.81,7.14,7.45,7.98,8.61,9.26,
                                            10.38,11.16,12.33,13.38,14.32,15.23,16.2,17.16,
                                            18.16,19.37,20.54,21.36,21.99,22.48,22.87,23.19,
                                            23.48,23.81,24.11,24.32,24.49,24.68,24.88};
            spectralData3 = new ColorData(spectralDataArray3,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            // SampleGold is given YELLOW_RESPONSE, like Yellow, Green and Orange.
            inks[2] = new Ink("SampleGold", "DefaultLibrary", EDensityResponse.YELLOW_RESPONSE,
                                  spectralData3, EStandardType.NONE); 

            ColorData spectralData4;
            double[] spectralDataArray4 = {5.96,8.5,10.77,11.97,12.68,12.33,10.89,8.99,
                                            6.51,4.93,3.49,2.42,1.71,1.28,1.07,0.94,0.91,0.97,
                                            1.12,1.37,1.62,1.7,1.78,1.94,2.26,2.92,3.64,4.19,
                                            4.53,4.54,4.28};
            spectralData4 = new ColorData(spectralDataArray4,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            // SamplePurple shares MAGENTA_RESPONSE with SamplePink and Magenta.
            inks[3] = new Ink("SamplePurple", "DefaultLibrary", EDensityResponse.MAGENTA_RESPONSE,
                                  spectralData4, EStandardType.NONE);

            ColorData spectralData5;
            double[] spectralDataArray5 = {3.63,3.34,3.33,3.46,3.73,4.65,5.56,8.74,13.44,
                                            27.42,48.03,63.89,73.97,77.26,77.08,76.58,
                                            76.15,76.47,76.99,77.32,77.71,78.41,78.98,
                                            78.88,78.66,78.7,78.98,79.76,80.57,80.99,81.14};
            spectralData5 = new ColorData(spectralDataArray5,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            // Yellow, Green and Orange are given YELLOW_RESPONSE here, so tests that
            // depend on the response will see that value for them.
            inks[4] = new Ink("Yellow", "DefaultLibrary", EDensityResponse.YELLOW_RESPONSE,
                                  spectralData5, EStandardType.NONE);

            ColorData spectralData6;
            double[] spectralDataArray6 = {21.44,28.24,33.52,33.63,30.99,24.85,21.43,16.39,12.89,
                                            10.5,8.43,6.34,4.85,4.56,4.57,4.14,4.59,7.07,13.45,
                                            28.17,44.69,57.83,67.86,72.37,74.21,75.34,75.96,
                                            77.17,78.27,78.93,79.26};
            spectralData6 = new ColorData(spectralDataArray6,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            inks[5] = new Ink("Magenta", "DefaultLibrary", EDensityResponse.MAGENTA_RESPONSE,
                                  spectralData6, EStandardType.NONE);

            ColorData spectralData7;
            double[] spectralDataArray7 = {24.7,35.45,45.69,55.35,60.93,65.6,66.16,66.61,65.27,
                                            64.66,61.21,56.48,50.04,41.48,32.46,23.87,16.7,12.84,
                                            10.66,9.11,8.24,7.77,7.65,7.71,8.05,8.9,9.7,9.91,9.75,
                                            9.29,8.5};
            spectralData7 = new ColorData(spectralDataArray7, 
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            // Cyan gets CYAN_RESPONSE; DarkCyan at index 8 is given the same response.
            inks[6] = new Ink("Cyan", "DefaultLibrary", EDensityResponse.CYAN_RESPONSE,
                                  spectralData7, EStandardType.NONE);
                                              
            ColorData spectralData8;
            double[] spectralDataArray8 = {55.37,70.11,81.37,85.51,86.54,86.47,86.3,86.36,86.15,
                                            86.08,86.41,86.47,86.38,86.32,86.07,85.95,85.9,85.87,
                                            85.87,85.92,85.99,86.06,86.12,86.2,86.31,86.53,
                                            86.75,86.8,86.79,86.84,86.9};
            spectralData8 = new ColorData(spectralDataArray8,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            // White gets VISUAL_RESPONSE.
            inks[7] = new Ink("White", "DefaultLibrary", EDensityResponse.VISUAL_RESPONSE,
                                  spectralData8, EStandardType.NONE);         

            ColorData spectralData9;
            double[] spectralDataArray9 = {16.34,24.41,29.92,34.87,39.26,41,40.01,36.96,31.11,
                                            26.43,20.78,15.9,11.84,8.46,5.73,3.71,2.32,1.53,1.14,
                                            0.93,0.85,0.84,0.89,0.94,1.06,1.35,1.65,1.85,1.93,
                                            1.84,1.61};
            spectralData9 = new ColorData(spectralDataArray9,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            inks[8] = new Ink("DarkCyan", "DefaultLibrary", EDensityResponse.CYAN_RESPONSE,
                                  spectralData9, EStandardType.NONE);           

            ColorData spectralData10;
            double[] spectralDataArray10 = {2.65,2.46,2.43,2.53,2.67,2.94,3.07,3.25,3.32,3.46,
                                             3.34,3.1,2.89,2.86,2.71,2.51,2.4,2.65,2.94,3.02,
                                             3,2.89,2.79,2.83,2.96,3.24,3.49,3.54,3.47,3.33,
                                             3.12};
            spectralData10 = new ColorData(spectralDataArray10,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            // Black uses VISUAL_RESPONSE in this set.
            inks[9] = new Ink("Black", "DefaultLibrary", EDensityResponse.VISUAL_RESPONSE,
                                  spectralData10, EStandardType.NONE);      

            ColorData spectralData11;
            double[] spectralDataArray11 = {3.43,4.27,5.59,6.51,7.81,9.14,10.97,14.37,23.67,
                                             34.17,48.53,55.45,55.42,50.01,43.33,35.95,29.07,
                                             24.52,21.63,19.95,19.11,18.61,18.51,18.78,19.44,
                                             20.77,22,22.24,21.9,21.35,20.57};
            spectralData11 = new ColorData(spectralDataArray11,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            inks[10] = new Ink("Green", "DefaultLibrary", EDensityResponse.YELLOW_RESPONSE,
                                  spectralData11, EStandardType.NONE);             

            ColorData spectralData12;
            double[] spectralDataArray12 = {3.36,4.04,5.14,5.55,6.16,6.77,7.81,9.45,14.34,19.64,
                                             25.29,26.30,25.02,24.31,24.68,23.64,23.74,28.75,37.39,
                                             49.93,62.52,70.45,75.49,78.16,79.49,80.92,81.97,82.45,
                                             82.66,82.96,83.28};
            spectralData12 = new ColorData(spectralDataArray12,
                EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);

            inks[11] = new Ink("Orange", "DefaultLibrary", EDensityResponse.YELLOW_RESPONSE,
                                  spectralData12, EStandardType.NONE);   

            // Every slot from 0 to 11 has been assigned above, so the returned array holds no null
            // entries.
            return inks;
        }
    }

}
