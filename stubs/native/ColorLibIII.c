/*
 * Stand-in for the native colour library ColorLibIII (ColorLibIII.dll), which 033
 * AlraLio.ColorMath.ColorLib P/Invokes. Only the entry points the repository calls are here:
 * ReflToXYZ, ReflToCIELAB, CIELabToCIELCH, LabToDElab, LabToDEcmc, LabToDE94, LabToDE2000, ReflToDensities,
 * DensityToHueGray, DensityToDotArea, DensityToPrintContrast, DensityToTrap, EstimateReflsEx,
 * EstimateReflsExForBestVisualColor, EstimateColor, ReflToBrightness, DetermineDensityResponse.
 *
 * Conventions (as ColorLib.cs declares them): reflectances are 31 doubles in percent,
 * 400-700 nm at 10 nm; structs are packed doubles; BOOL is a 4-byte int; the illuminant/observer
 * number is EIllumObs: 0..17 = {A, C, D50, D65, F2, F7, F11, F12, D75} x {2 deg, 10 deg}.
 *
 * CIE data: READ AT RUN TIME (on first use) from Debian's colord-data package:
 * /usr/share/colord/cmf/CIE1931-2deg-XYZ.cmf, CIE1964-10deg-XYZ.cmf and
 * /usr/share/colord/illuminant/CIE-*.sp.
 * colord has no D75: it is built from colord's D50, D55, D65 and D93 with the CIE daylight
 * model (each D spectrum is linear in (1, M1, M2) of its correlated colour temperature), by a
 * least-squares combination of those four spectra.
 * Tristimulus weights (ASTM E308/E2022 style): the 5 nm products S(l)*cmf(l) over 380-780 nm are
 * collected into the 31 bands with the triangular (linear interpolation) kernel; light outside
 * 400-700 nm goes to the end bands; the weights are scaled so that the sum of the y weights is 100.
 * Densities: ISO 5-3 status A, E, M and T spectral products and the ISO visual product (published
 * tables, linear form, peak 100, 10 nm steps; light outside 400-700 nm added to the end bands).
 * Status I is taken as the narrow-band filters at 430, 535 and 625 nm.
 * Brightness: the R457 weighting of ISO 2470 (effective wavelength 457 nm), approximated by the
 * 10 nm table below.
 */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

typedef int BOOL;
#define TRUE 1
#define FALSE 0
#define NB 31

#pragma pack(push, 1)
typedef struct { double L, a, b; } CIELABCOORD;
typedef struct { double X, Y, Z; } XYZCOORD;
typedef struct { double L, C, h; } CIELCHCOORD;
typedef struct { double v, c, m, y, r, g, b, h1, h2; } DENSITYSTRUCT;
#pragma pack(pop)

#define NIO 18
#define D50_2 4

/* ---------------------------------------------------------------- CIE tables from colord */

#define GRID_START 380
#define GRID_N 81 /* 380..780 at 5 nm */

static double g_w[NIO][3][NB];   /* tristimulus weights per illuminant/observer */
static double g_white[NIO][3];   /* white point (sum of the weights) */
static int g_ok = 0;
static pthread_once_t g_once = PTHREAD_ONCE_INIT;

/* Reads a colord CGATS spectrum file and samples set `set` on the 380..780 nm 5 nm grid. */
static int read_spectrum(const char* name, int set, double out[GRID_N])
{
    char path[512], line[256];
    double start = 0, end = 0;
    int bands = 0, i, inData = 0, index = 0;
    FILE* f;
    double* v;

    snprintf(path, sizeof(path), "/usr/share/colord/%s", name);
    f = fopen(path, "r");
    if (!f)
        return 0;
    while (!inData && fgets(line, sizeof(line), f))
    {
        sscanf(line, "SPECTRAL_START_NM %lf", &start);
        sscanf(line, "SPECTRAL_END_NM %lf", &end);
        sscanf(line, "SPECTRAL_BANDS %d", &bands);
        if (strncmp(line, "BEGIN_DATA", 10) == 0 && (line[10] == '\n' || line[10] == '\r' || line[10] == 0))
            inData = 1;
    }
    if (!inData || bands < 2)
    {
        fclose(f);
        return 0;
    }
    v = (double*)malloc(sizeof(double) * bands * (set + 1));
    while (index < bands * (set + 1) && fscanf(f, "%lf", &v[index]) == 1)
        index++;
    fclose(f);
    if (index < bands * (set + 1))
    {
        free(v);
        return 0;
    }
    for (i = 0; i < GRID_N; i++)
    {
        double wl = GRID_START + 5.0 * i;
        double pos = (wl - start) * (bands - 1) / (end - start);
        int k = (int)floor(pos + 1e-9);
        double t = pos - k;
        if (pos < 0 || k >= bands)
            out[i] = 0.0;
        else if (k == bands - 1)
            out[i] = v[set * bands + k];
        else
            out[i] = v[set * bands + k] * (1 - t) + v[set * bands + k + 1] * t;
    }
    free(v);
    return 1;
}

/* CIE daylight chromaticity coefficients M1, M2 for a correlated colour temperature. */
static void daylight_m(double cct, double* m1, double* m2)
{
    double t = cct, xd, yd, m;
    if (t <= 7000)
        xd = -4.6070e9 / (t * t * t) + 2.9678e6 / (t * t) + 0.09911e3 / t + 0.244063;
    else
        xd = -2.0064e9 / (t * t * t) + 1.9018e6 / (t * t) + 0.24748e3 / t + 0.237040;
    yd = -3.000 * xd * xd + 2.870 * xd - 0.275;
    m = 0.0241 + 0.2562 * xd - 0.7341 * yd;
    *m1 = (-1.3515 - 1.7703 * xd + 5.9114 * yd) / m;
    *m2 = (0.0300 - 31.4424 * xd + 30.0717 * yd) / m;
}

/* D75 = sum c_j D_j over D50, D55, D65, D93, with the c_j of least norm that give (1, M1, M2) of
 * 7500 K: every D spectrum is S0 + M1 S1 + M2 S2, so the combination is again a D spectrum. */
static int build_d75(double out[GRID_N])
{
    static const char* names[4] = { "illuminant/CIE-D50.sp", "illuminant/CIE-D55.sp",
                                    "illuminant/CIE-D65.sp", "illuminant/CIE-D93.sp" };
    static const double ccts[4] = { 5000, 5500, 6500, 9300 };
    double d[4][GRID_N], a[3][4], g[3][3], r[3], c[4], y[3], m1, m2;
    int i, j, k;

    for (j = 0; j < 4; j++)
    {
        if (!read_spectrum(names[j], 0, d[j]))
            return 0;
        daylight_m(ccts[j] * 1.4388 / 1.4380, &m1, &m2);
        a[0][j] = 1.0;
        a[1][j] = m1;
        a[2][j] = m2;
    }
    daylight_m(7500 * 1.4388 / 1.4380, &m1, &m2);
    r[0] = 1.0;
    r[1] = m1;
    r[2] = m2;
    /* c = A^T (A A^T)^-1 r */
    for (i = 0; i < 3; i++)
        for (k = 0; k < 3; k++)
        {
            g[i][k] = 0;
            for (j = 0; j < 4; j++)
                g[i][k] += a[i][j] * a[k][j];
        }
    {
        double det = g[0][0] * (g[1][1] * g[2][2] - g[1][2] * g[2][1])
                   - g[0][1] * (g[1][0] * g[2][2] - g[1][2] * g[2][0])
                   + g[0][2] * (g[1][0] * g[2][1] - g[1][1] * g[2][0]);
        double inv[3][3];
        inv[0][0] = (g[1][1] * g[2][2] - g[1][2] * g[2][1]) / det;
        inv[0][1] = (g[0][2] * g[2][1] - g[0][1] * g[2][2]) / det;
        inv[0][2] = (g[0][1] * g[1][2] - g[0][2] * g[1][1]) / det;
        inv[1][0] = (g[1][2] * g[2][0] - g[1][0] * g[2][2]) / det;
        inv[1][1] = (g[0][0] * g[2][2] - g[0][2] * g[2][0]) / det;
        inv[1][2] = (g[0][2] * g[1][0] - g[0][0] * g[1][2]) / det;
        inv[2][0] = (g[1][0] * g[2][1] - g[1][1] * g[2][0]) / det;
        inv[2][1] = (g[0][1] * g[2][0] - g[0][0] * g[2][1]) / det;
        inv[2][2] = (g[0][0] * g[1][1] - g[0][1] * g[1][0]) / det;
        for (i = 0; i < 3; i++)
            y[i] = inv[i][0] * r[0] + inv[i][1] * r[1] + inv[i][2] * r[2];
    }
    for (j = 0; j < 4; j++)
        c[j] = a[0][j] * y[0] + a[1][j] * y[1] + a[2][j] * y[2];
    for (i = 0; i < GRID_N; i++)
        out[i] = c[0] * d[0][i] + c[1] * d[1][i] + c[2] * d[2][i] + c[3] * d[3][i];
    return 1;
}

static void load_tables(void)
{
    static const char* ill[9] = { "illuminant/CIE-A.sp", "illuminant/CIE-C.sp", "illuminant/CIE-D50.sp",
                                  "illuminant/CIE-D65.sp", "illuminant/CIE-F2.sp", "illuminant/CIE-F7.sp",
                                  "illuminant/CIE-F11.sp", "illuminant/CIE-F12.sp", NULL /* D75 */ };
    static const char* cmf[2] = { "cmf/CIE1931-2deg-XYZ.cmf", "cmf/CIE1964-10deg-XYZ.cmf" };
    double obs[2][3][GRID_N], s[GRID_N];
    int il, o, k, i, b;

    for (o = 0; o < 2; o++)
        for (k = 0; k < 3; k++)
            if (!read_spectrum(cmf[o], k, obs[o][k]))
                return;
    for (il = 0; il < 9; il++)
    {
        if (ill[il] ? !read_spectrum(ill[il], 0, s) : !build_d75(s))
            return;
        for (o = 0; o < 2; o++)
        {
            int io = il * 2 + o;
            double sumY = 0;
            memset(g_w[io], 0, sizeof(g_w[io]));
            for (i = 0; i < GRID_N; i++)
            {
                double wl = GRID_START + 5.0 * i;
                for (b = 0; b < NB; b++)
                {
                    double center = 400 + 10.0 * b, t;
                    if ((b == 0 && wl <= 400) || (b == NB - 1 && wl >= 700))
                        t = 1.0;
                    else
                        t = 1.0 - fabs(wl - center) / 10.0;
                    if (t <= 0)
                        continue;
                    for (k = 0; k < 3; k++)
                        g_w[io][k][b] += s[i] * obs[o][k][i] * t;
                }
            }
            for (b = 0; b < NB; b++)
                sumY += g_w[io][1][b];
            for (k = 0; k < 3; k++)
            {
                g_white[io][k] = 0;
                for (b = 0; b < NB; b++)
                {
                    g_w[io][k][b] *= 100.0 / sumY;
                    g_white[io][k] += g_w[io][k][b];
                }
            }
        }
    }
    g_ok = 1;
}

static int tables(int io)
{
    pthread_once(&g_once, load_tables);
    return g_ok && io >= 0 && io < NIO;
}

/* ---------------------------------------------------------------- colorimetry */

static void refl_to_xyz(const double* r, int io, XYZCOORD* xyz)
{
    int b;
    xyz->X = xyz->Y = xyz->Z = 0;
    for (b = 0; b < NB; b++)
    {
        xyz->X += g_w[io][0][b] * r[b] / 100.0;
        xyz->Y += g_w[io][1][b] * r[b] / 100.0;
        xyz->Z += g_w[io][2][b] * r[b] / 100.0;
    }
}

static double lab_f(double t)
{
    return t > 216.0 / 24389.0 ? cbrt(t) : (24389.0 / 27.0 * t + 16.0) / 116.0;
}

static double lab_finv(double f)
{
    return f > 6.0 / 29.0 ? f * f * f : (116.0 * f - 16.0) * 27.0 / 24389.0;
}

static void xyz_to_lab(const XYZCOORD* xyz, const double* white, CIELABCOORD* lab)
{
    double fx = lab_f(xyz->X / white[0]), fy = lab_f(xyz->Y / white[1]), fz = lab_f(xyz->Z / white[2]);
    lab->L = 116.0 * fy - 16.0;
    lab->a = 500.0 * (fx - fy);
    lab->b = 200.0 * (fy - fz);
}

static void lab_to_xyz(const CIELABCOORD* lab, const double* white, XYZCOORD* xyz)
{
    double fy = (lab->L + 16.0) / 116.0;
    xyz->X = white[0] * lab_finv(fy + lab->a / 500.0);
    xyz->Y = white[1] * lab_finv(fy);
    xyz->Z = white[2] * lab_finv(fy - lab->b / 200.0);
}

BOOL ReflToXYZ(const double* r, int io, XYZCOORD* xyz)
{
    if (!r || !xyz || !tables(io))
        return FALSE;
    refl_to_xyz(r, io, xyz);
    return TRUE;
}

BOOL ReflToCIELAB(const double* r, int io, CIELABCOORD* lab)
{
    XYZCOORD xyz;
    if (!r || !lab || !tables(io))
        return FALSE;
    refl_to_xyz(r, io, &xyz);
    xyz_to_lab(&xyz, g_white[io], lab);
    return TRUE;
}

BOOL CIELabToCIELCH(const CIELABCOORD* lab, CIELCHCOORD* lch)
{
    double h;
    if (!lab || !lch)
        return FALSE;
    h = atan2(lab->b, lab->a) * 180.0 / M_PI;
    if (h < 0)
        h += 360.0;
    lch->L = lab->L;
    lch->C = hypot(lab->a, lab->b);
    lch->h = h;
    return TRUE;
}

/* ---------------------------------------------------------------- colour differences */

BOOL LabToDElab(const CIELABCOORD* trial, const CIELABCOORD* std, double* de)
{
    if (!trial || !std || !de)
        return FALSE;
    *de = sqrt((trial->L - std->L) * (trial->L - std->L) + (trial->a - std->a) * (trial->a - std->a)
               + (trial->b - std->b) * (trial->b - std->b));
    return TRUE;
}

/* Delta H*ab squared: da^2 + db^2 - dC^2 (never below 0). */
static double dh2(const CIELABCOORD* t, const CIELABCOORD* s)
{
    double dc = hypot(t->a, t->b) - hypot(s->a, s->b);
    double v = (t->a - s->a) * (t->a - s->a) + (t->b - s->b) * (t->b - s->b) - dc * dc;
    return v > 0 ? v : 0;
}

/* CMC(l:c), weighted by the standard. */
BOOL LabToDEcmc(const CIELABCOORD* trial, const CIELABCOORD* std, double l, double c, double* de)
{
    double c1, h1, sl, sc, sh, f, t, dl, dc;
    if (!trial || !std || !de || l <= 0 || c <= 0)
        return FALSE;
    c1 = hypot(std->a, std->b);
    h1 = atan2(std->b, std->a) * 180.0 / M_PI;
    if (h1 < 0)
        h1 += 360.0;
    sl = std->L < 16.0 ? 0.511 : 0.040975 * std->L / (1.0 + 0.01765 * std->L);
    sc = 0.0638 * c1 / (1.0 + 0.0131 * c1) + 0.638;
    f = sqrt(pow(c1, 4) / (pow(c1, 4) + 1900.0));
    if (h1 >= 164.0 && h1 <= 345.0)
        t = 0.56 + fabs(0.2 * cos((h1 + 168.0) * M_PI / 180.0));
    else
        t = 0.36 + fabs(0.4 * cos((h1 + 35.0) * M_PI / 180.0));
    sh = sc * (f * t + 1.0 - f);
    dl = (trial->L - std->L) / (l * sl);
    dc = (hypot(trial->a, trial->b) - c1) / (c * sc);
    *de = sqrt(dl * dl + dc * dc + dh2(trial, std) / (sh * sh));
    return TRUE;
}

/* CIE94 (graphic arts constants K1 = 0.045, K2 = 0.015), weighted by the standard, kH = 1. */
BOOL LabToDE94(const CIELABCOORD* trial, const CIELABCOORD* std, double kl, double kc, double* de)
{
    double c1, sc, sh, dl, dc;
    if (!trial || !std || !de || kl <= 0 || kc <= 0)
        return FALSE;
    c1 = hypot(std->a, std->b);
    sc = 1.0 + 0.045 * c1;
    sh = 1.0 + 0.015 * c1;
    dl = (trial->L - std->L) / kl;
    dc = (hypot(trial->a, trial->b) - c1) / (kc * sc);
    *de = sqrt(dl * dl + dc * dc + dh2(trial, std) / (sh * sh));
    return TRUE;
}

/* CIEDE2000 (CIE 142-2001, as in Sharma, Wu and Dalal 2005), kH = 1. */
BOOL LabToDE2000(const CIELABCOORD* trial, const CIELABCOORD* std, double kl, double kc, double* de)
{
    const double d2r = M_PI / 180.0;
    double c1, c2, cbar, g, a1, a2, c1p, c2p, h1p, h2p, dlp, dcp, dhp, dHp, lbar, cbarp, hbarp, t, sl, sc,
        sh, rt, dtheta, rc;
    if (!trial || !std || !de || kl <= 0 || kc <= 0)
        return FALSE;
    c1 = hypot(std->a, std->b);
    c2 = hypot(trial->a, trial->b);
    cbar = (c1 + c2) / 2.0;
    g = 0.5 * (1.0 - sqrt(pow(cbar, 7) / (pow(cbar, 7) + pow(25.0, 7))));
    a1 = (1.0 + g) * std->a;
    a2 = (1.0 + g) * trial->a;
    c1p = hypot(a1, std->b);
    c2p = hypot(a2, trial->b);
    h1p = (a1 == 0 && std->b == 0) ? 0 : atan2(std->b, a1) / d2r;
    if (h1p < 0)
        h1p += 360.0;
    h2p = (a2 == 0 && trial->b == 0) ? 0 : atan2(trial->b, a2) / d2r;
    if (h2p < 0)
        h2p += 360.0;
    dlp = trial->L - std->L;
    dcp = c2p - c1p;
    if (c1p * c2p == 0)
        dhp = 0;
    else
    {
        dhp = h2p - h1p;
        if (dhp > 180.0)
            dhp -= 360.0;
        else if (dhp < -180.0)
            dhp += 360.0;
    }
    dHp = 2.0 * sqrt(c1p * c2p) * sin(dhp / 2.0 * d2r);
    lbar = (std->L + trial->L) / 2.0;
    cbarp = (c1p + c2p) / 2.0;
    if (c1p * c2p == 0)
        hbarp = h1p + h2p;
    else if (fabs(h1p - h2p) <= 180.0)
        hbarp = (h1p + h2p) / 2.0;
    else if (h1p + h2p < 360.0)
        hbarp = (h1p + h2p + 360.0) / 2.0;
    else
        hbarp = (h1p + h2p - 360.0) / 2.0;
    t = 1.0 - 0.17 * cos((hbarp - 30.0) * d2r) + 0.24 * cos(2.0 * hbarp * d2r)
        + 0.32 * cos((3.0 * hbarp + 6.0) * d2r) - 0.20 * cos((4.0 * hbarp - 63.0) * d2r);
    sl = 1.0 + 0.015 * (lbar - 50.0) * (lbar - 50.0) / sqrt(20.0 + (lbar - 50.0) * (lbar - 50.0));
    sc = 1.0 + 0.045 * cbarp;
    sh = 1.0 + 0.015 * cbarp * t;
    dtheta = 30.0 * exp(-((hbarp - 275.0) / 25.0) * ((hbarp - 275.0) / 25.0));
    rc = 2.0 * sqrt(pow(cbarp, 7) / (pow(cbarp, 7) + pow(25.0, 7)));
    rt = -sin(2.0 * dtheta * d2r) * rc;
    dlp /= kl * sl;
    dcp /= kc * sc;
    dHp /= sh;
    *de = sqrt(dlp * dlp + dcp * dcp + dHp * dHp + rt * dcp * dHp);
    return TRUE;
}

/* ---------------------------------------------------------------- densitometry */

/* Spectral products at 400..700 nm (10 nm), linear form, peak 100; light outside the range is
 * already added to the end bands. */
static const double k_visual[NB] = { 0.01, 0.02, 0.08, 0.28, 0.65, 1.23, 2.22, 3.82, 6.58, 10.99, 18.88,
    32.58, 50.35, 66.83, 80.35, 90.57, 97.50, 100.00, 97.50, 90.36, 79.80, 67.14, 53.83, 39.17, 27.10,
    17.30, 10.30, 5.61, 3.09, 1.54, 1.65 };
/* Status T: red, green, blue */
static const double k_t[3][NB] = {
    { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0.06, 0.45, 29.99, 100.00, 84.92, 54.95, 25.00, 10.00,
      5.00, 1.50, 0.50, 0.30, 0.15, 0.06 },
    { 0, 0, 0, 0, 0, 0, 0, 0, 1.00, 5.00, 27.99, 68.08, 92.04, 100.00, 87.90, 66.07, 41.98, 21.98, 8.99, 2.50,
      0.70, 0.09, 0.01, 0, 0, 0, 0, 0, 0, 0, 0 },
    { 7.93, 16.98, 39.99, 59.98, 82.04, 93.97, 100.00, 97.05, 84.92, 65.01, 39.99, 17.99, 5.00, 0.20, 0.04, 0,
      0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 } };
/* Status E */
static const double k_e[3][NB] = {
    { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0.01, 0.06, 0.45, 29.99, 100.00, 84.92, 54.95, 25.00,
      10.00, 5.00, 1.50, 0.50, 0.30, 0.15, 0.06 },
    { 0, 0, 0, 0, 0, 0, 0, 0.01, 1.00, 5.00, 27.99, 68.08, 92.04, 100.00, 87.90, 66.07, 41.98, 21.98, 8.99,
      2.50, 0.70, 0.09, 0.01, 0, 0, 0, 0, 0, 0, 0, 0 },
    { 15.98, 29.99, 59.98, 82.04, 100.00, 90.99, 76.03, 46.99, 17.99, 6.00, 0.80, 0.05, 0.01, 0, 0, 0, 0, 0,
      0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 } };
/* Status A */
static const double k_a[3][NB] = {
    { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0.37, 43.45, 100.00, 74.30, 40.18, 19.32,
      7.94, 3.56, 1.46, 0.60, 0.39 },
    { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0.04, 6.64, 60.53, 100.00, 80.54, 44.06, 16.63, 4.06, 0.58, 0.04, 0, 0, 0,
      0, 0, 0, 0, 0, 0, 0, 0 },
    { 0, 0, 4.00, 65.92, 100.00, 81.66, 41.69, 10.96, 0.79, 0.04, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0,
      0, 0, 0, 0, 0, 0 } };
/* Status M (EDensityStatus.STATUS_M = 11): red, green, blue */
static const double k_m[3][NB] = {
    { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0.13, 30.13, 100.00, 79.25, 37.84,
      17.86, 7.50, 3.10, 2.05 },
    { 0, 0, 0, 0, 0, 0, 0, 0.01, 0.16, 1.43, 6.37, 18.71, 42.27, 74.47, 100.00, 98.86, 65.77, 28.71, 8.22,
      1.49, 0.17, 0.01, 0, 0, 0, 0, 0, 0, 0, 0, 0 },
    { 0, 0.13, 12.91, 42.85, 74.30, 100.00, 90.16, 55.34, 22.03, 5.53, 0.98, 0.07, 0, 0, 0, 0, 0, 0, 0, 0, 0,
      0, 0, 0, 0, 0, 0, 0, 0, 0, 0 } };
/* Status I: narrow bands at 625, 535 and 430 nm */
static const double k_i[3][NB] = {
    { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 50, 50, 0, 0, 0, 0, 0, 0, 0 },
    { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 50, 50, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 },
    { 0, 0, 0, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 } };
/* Bands of the red, green and blue filters for spectral density (first, last band index). */
static const int k_spectral[3][2] = { { 18, 30 }, { 8, 20 }, { 0, 10 } };

/* -log10 of the weighted reflectance factor; paper-relative when paper is given. */
static double weighted_density(const double* r, const double* paper, const double* w)
{
    double s = 0, sp = 0, sw = 0;
    int b;
    for (b = 0; b < NB; b++)
    {
        s += w[b] * r[b];
        sw += w[b] * 100.0;
        if (paper)
            sp += w[b] * paper[b];
    }
    if (paper)
        sw = sp;
    if (s < 1e-9 * sw)
        s = 1e-9 * sw;
    return -log10(s / sw);
}

/* Density at the band of lowest reflectance within the filter's range. */
static double spectral_density(const double* r, const double* paper, int f)
{
    double best = 0;
    int b, first = 1;
    for (b = k_spectral[f][0]; b <= k_spectral[f][1]; b++)
    {
        double ref = paper ? paper[b] : 100.0, v = r[b] > 1e-9 ? r[b] : 1e-9;
        double d = -log10(v / ref);
        if (first || d > best)
            best = d;
        first = 0;
    }
    return best;
}

BOOL ReflToDensities(const double* r, const double* paper, int st, DENSITYSTRUCT* d)
{
    const double(*w)[NB];
    if (!r || !d)
        return FALSE;
    memset(d, 0, sizeof(*d));
    d->v = weighted_density(r, paper, k_visual);
    switch (st)
    {
    case 0: /* STATUS_A */
        w = k_a;
        break;
    case 1: /* STATUS_E */
    case 8: /* STATUS_Ex */
        w = k_e;
        break;
    case 2: /* STATUS_I */
        w = k_i;
        break;
    case 3: /* STATUS_T */
    case 9: /* STATUS_Txp */
        w = k_t;
        break;
    case 11: /* STATUS_M */
        w = k_m;
        break;
    case 4: /* SPECTRAL */
    case 5: /* SPECTRAL_X */
        d->c = spectral_density(r, paper, 0);
        d->m = spectral_density(r, paper, 1);
        d->y = spectral_density(r, paper, 2);
        return TRUE;
    default: /* HIFI, HEXACHROME: their filter constants are not set anywhere */
        return FALSE;
    }
    d->c = weighted_density(r, paper, w[0]);
    d->m = weighted_density(r, paper, w[1]);
    d->y = weighted_density(r, paper, w[2]);
    return TRUE;
}

/* The density response (EDensityResponse) that reads a colour: the filter of the highest density
 * (1 cyan = red filter, 2 magenta = green, 3 yellow = blue), or 0 visual when the three lie within
 * 0.08 of each other (a neutral: paper, black, gray). 9 (invalid) when the status gives no densities. */
int DetermineDensityResponse(const double* r, int st, const double* paper)
{
    DENSITYSTRUCT d;
    double hi, lo;
    if (!ReflToDensities(r, paper, st, &d))
        return 9;
    hi = d.c > d.m ? d.c : d.m;
    if (d.y > hi) hi = d.y;
    lo = d.c < d.m ? d.c : d.m;
    if (d.y < lo) lo = d.y;
    if (hi - lo <= 0.08)
        return 0;
    if (hi == d.c)
        return 1;
    return hi == d.m ? 2 : 3;
}

/* GATF: hue error = (M - L) / (H - L) * 100, grayness = L / H * 100. */
BOOL DensityToHueGray(double c, double m, double y, double* gray, double* hue)
{
    double h = c, l = c, mid;
    if (!gray || !hue)
        return FALSE;
    if (m > h) h = m;
    if (y > h) h = y;
    if (m < l) l = m;
    if (y < l) l = y;
    mid = c + m + y - h - l;
    if (h <= 0)
        return FALSE;
    *gray = l / h * 100.0;
    *hue = (h == l) ? 0.0 : (mid - l) / (h - l) * 100.0;
    return TRUE;
}

/* Yule-Nielsen (Murray-Davies for n = 1): a = (1 - 10^(-Dt/n)) / (1 - 10^(-Ds/n)) * 100. */
BOOL DensityToDotArea(double ds, double dt, double n, double* area)
{
    double den;
    if (!area || n == 0)
        return FALSE;
    den = 1.0 - pow(10.0, -ds / n);
    if (den == 0)
        return FALSE;
    *area = (1.0 - pow(10.0, -dt / n)) / den * 100.0;
    return TRUE;
}

BOOL DensityToPrintContrast(double ds, double dt, double* pc)
{
    if (!pc || ds == 0)
        return FALSE;
    *pc = (ds - dt) / ds * 100.0;
    return TRUE;
}

/* Preucil apparent trap: (Dop - Dunder) / Dover * 100. */
BOOL DensityToTrap(double dop, double dover, double dunder, double* trap)
{
    if (!trap || dover == 0)
        return FALSE;
    *trap = (dop - dunder) / dover * 100.0;
    return TRUE;
}

/* ---------------------------------------------------------------- tints and overprints */

/* Tint of each ink: Rp + a (Rs - Rp); inks printed over each other: Rp * prod(Ri / Rp). */
BOOL EstimateReflsEx(int n, const double* ink0, const double* ink1, const double* ink2, const int* pct,
                     const double* paper, double* out)
{
    const double* inks[3];
    int b, i;
    inks[0] = ink0;
    inks[1] = ink1;
    inks[2] = ink2;
    if (n < 1 || n > 3 || !pct || !paper || !out)
        return FALSE;
    for (i = 0; i < n; i++)
        if (!inks[i])
            return FALSE;
    for (b = 0; b < NB; b++)
    {
        double rp = paper[b], r = rp;
        if (rp <= 0)
            return FALSE;
        for (i = 0; i < n; i++)
        {
            double ri = rp + pct[i] / 100.0 * (inks[i][b] - rp);
            r *= ri / rp;
        }
        out[b] = r;
    }
    return TRUE;
}

BOOL EstimateReflsExForBestVisualColor(int n, const double* ink0, const double* ink1, const double* ink2,
                                       const int* pct, const double* paper, double* out)
{
    return EstimateReflsEx(n, ink0, ink1, ink2, pct, paper, out);
}

/* The same model on tristimulus values (D50/2 deg white). */
BOOL EstimateColor(int n, const CIELABCOORD* solids, const int* pct, const CIELABCOORD* paper, CIELABCOORD* out)
{
    XYZCOORD p, s, r;
    int i;
    if (n < 1 || n > 3 || !solids || !pct || !paper || !out || !tables(D50_2))
        return FALSE;
    lab_to_xyz(paper, g_white[D50_2], &p);
    if (p.X <= 0 || p.Y <= 0 || p.Z <= 0)
        return FALSE;
    r = p;
    for (i = 0; i < n; i++)
    {
        double a = pct[i] / 100.0;
        lab_to_xyz(&solids[i], g_white[D50_2], &s);
        r.X *= (p.X + a * (s.X - p.X)) / p.X;
        r.Y *= (p.Y + a * (s.Y - p.Y)) / p.Y;
        r.Z *= (p.Z + a * (s.Z - p.Z)) / p.Z;
    }
    xyz_to_lab(&r, g_white[D50_2], out);
    return TRUE;
}

/* ---------------------------------------------------------------- brightness */

/* ISO 2470 blue reflectance factor R457: weighted mean of the reflectance over 400-510 nm. */
BOOL ReflToBrightness(const double* r, double* brightness)
{
    static const double w[12] = { 1.0, 2.9, 6.7, 12.1, 16.2, 18.0, 16.6, 12.0, 6.8, 3.0, 1.0, 0.2 };
    double s = 0, sw = 0;
    int b;
    if (!r || !brightness)
        return FALSE;
    for (b = 0; b < 12; b++)
    {
        s += w[b] * r[b];
        sw += w[b];
    }
    *brightness = s / sw;
    return TRUE;
}
