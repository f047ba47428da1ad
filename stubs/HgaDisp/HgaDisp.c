/*
 * Stand-in for the TheraBalance driver HgaDisp.dll (a native library, not served here): it lets the
 * TheraBalance interface (EvmeVio.Application.Interfaces.TheraBalance) run a measurement without the balance platform. No platform is read:
 * the exercise "ends" at once and the driver hands back the points, rating, text and score of the
 * file named by HGADISP_STANDIN_INPUT (first line "rating;score;text", then one "x;y" point per line,
 * in pixels of the 600 x 600 exercise field), or without that file a circle of 120 points of radius
 * 100 around the field's centre, rating 2, score 80, text "Gut".
 * Built by HgaDisp.csproj with gcc into libHgaDisp.so (Mono finds it for DllImport "HgaDisp.dll").
 */
#define _GNU_SOURCE
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>

#pragma pack(push, 1)
typedef struct { short Dauer; short Schwierigkeit; unsigned char Level; unsigned char Sprache; short MaxWinkel; } ThgaParas;
typedef struct { float ObjX; float ObjY; } TPunkte;
typedef struct { double Bewertung; char Auswertung[256]; } TStatistik;
#pragma pack(pop)

/* The caller steps through the points with a 32-bit pointer value, so they are kept below 2 GB. */
#ifdef MAP_32BIT
#define LOW_HINT NULL
#define LOW_FLAGS (MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT)
#else
#define LOW_HINT ((void *)0x40000000)
#define LOW_FLAGS (MAP_PRIVATE | MAP_ANONYMOUS)
#endif

static TPunkte *points;
static int pointCount;
static int capacity;
static double rating;
static int score;
static char text[255];
static int initialized;

static void add_point(float x, float y)
{
    if (pointCount == capacity) {
        int grown = capacity * 2;
        TPunkte *larger = mmap(LOW_HINT, grown * sizeof(TPunkte), PROT_READ | PROT_WRITE, LOW_FLAGS, -1, 0);
        memcpy(larger, points, pointCount * sizeof(TPunkte));
        munmap(points, capacity * sizeof(TPunkte));
        points = larger;
        capacity = grown;
    }
    points[pointCount].ObjX = x;
    points[pointCount].ObjY = y;
    pointCount++;
}

int HgaInitialize(ThgaParas parameter, unsigned int *dispMsgId)
{
    const char *input = getenv("HGADISP_STANDIN_INPUT");
    FILE *file;

    if (parameter.Dauer <= 0 || parameter.Level == 0)
        return -1;
    file = input != NULL ? fopen(input, "r") : NULL;
    if (points != NULL)
        munmap(points, capacity * sizeof(TPunkte));
    capacity = 256;
    points = mmap(LOW_HINT, capacity * sizeof(TPunkte), PROT_READ | PROT_WRITE, LOW_FLAGS, -1, 0);
    if (points == MAP_FAILED)
        return -4;
    pointCount = 0;

    if (file != NULL) {
        char line[512];
        float x, y;
        if (fgets(line, sizeof line, file) != NULL) {
            char *rest;
            rating = strtod(line, &rest);
            score = (int)strtol(rest + 1, &rest, 10);
            snprintf(text, sizeof text, "%s", rest + 1);
            text[strcspn(text, "\r\n")] = 0;
        }
        while (fgets(line, sizeof line, file) != NULL)
            if (sscanf(line, "%f;%f", &x, &y) == 2)
                add_point(x, y);
        fclose(file);
    } else {
        int i;
        for (i = 0; i < 120; i++)
            add_point(300 + 100 * (float)cos(i * 2 * M_PI / 120), 300 + 100 * (float)sin(i * 2 * M_PI / 120));
        rating = 2;
        score = 80;
        strcpy(text, "Gut");
    }
    initialized = 1;
    *dispMsgId = 1;
    return 1;
}

int HgaWaitForMessage(unsigned int dispMsgId, int timeout)
{
    return initialized ? 0 : -1;
}

int HgaData(TPunkte **data, int *count)
{
    if (!initialized || pointCount == 0)
        return 0;
    *data = points;
    *count = pointCount;
    return pointCount;
}

int HgaGetStatistics(TStatistik *statistic)
{
    if (!initialized)
        return -1;
    statistic->Bewertung = rating;
    /* The driver's text begins with a length byte. */
    statistic->Auswertung[0] = (char)strlen(text);
    strcpy(statistic->Auswertung + 1, text);
    return 0;
}

int HgaGetScore(void)
{
    return score;
}

int HgaFinalizeApi(void)
{
    initialized = 0;
    return 0;
}
