/* Stand-in for the ringtone maker's native codecs, which can't be had: Codes\wavstk.dll (a WAV's
   samples, cutting, MP3 decoding and encoding), Codes\tqdll.dll (cutting) and Codes\tqmpdll.dll
   (the player). PCM WAV files (8 or 16 bit, any rate and channels) are read and cut for real. There
   is no MP3 codec here: Decode and Encode answer failure. The player makes no sound: its position
   follows the clock from where it was set. Times are in milliseconds unless a name says seconds. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef struct { int channels, bits, rate, size; unsigned char *data; } wav;

static long le(const unsigned char *p, int n)
{
    long v = 0;
    while (n--)
        v = v << 8 | p[n];
    return v;
}

/* Reads a PCM WAV file: its format and its data chunk. */
static int wav_read(const char *path, wav *w)
{
    unsigned char head[12], chunk[8], fmt[16];
    long n;
    FILE *f = fopen(path, "rb");
    memset(w, 0, sizeof *w);
    if (!f)
        return 0;
    if (fread(head, 1, 12, f) == 12 && !memcmp(head, "RIFF", 4) && !memcmp(head + 8, "WAVE", 4))
        while (fread(chunk, 1, 8, f) == 8) {
            n = le(chunk + 4, 4);
            if (!memcmp(chunk, "fmt ", 4) && n >= 16 && fread(fmt, 1, 16, f) == 16) {
                if (le(fmt, 2) == 1) {
                    w->channels = le(fmt + 2, 2);
                    w->rate = le(fmt + 4, 4);
                    w->bits = le(fmt + 14, 2);
                }
                fseek(f, n - 16 + (n & 1), SEEK_CUR);
            } else if (!memcmp(chunk, "data", 4)) {
                w->data = malloc(n > 0 ? n : 1);
                w->size = fread(w->data, 1, n, f);
                break;
            } else
                fseek(f, n + (n & 1), SEEK_CUR);
        }
    fclose(f);
    if (w->data && w->channels > 0 && w->rate > 0 && (w->bits == 8 || w->bits == 16))
        return 1;
    free(w->data);
    memset(w, 0, sizeof *w);
    return 0;
}

static long frames(const wav *w)
{
    return w->data ? w->size / (w->channels * w->bits / 8) : 0;
}

static long length_ms(const wav *w)
{
    return w->data ? (long)(frames(w) * 1000.0 / w->rate) : 0;
}

/* One sample of a channel, -1..1. */
static double sample(const wav *w, long frame, int channel)
{
    const unsigned char *d = w->data + (frame * w->channels + channel) * (w->bits / 8);
    return w->bits == 16 ? (short)(d[0] | d[1] << 8) / 32768.0 : (d[0] - 128) / 128.0;
}

static void put(FILE *f, long v, int n)
{
    while (n--) {
        fputc(v & 255, f);
        v >>= 8;
    }
}

/* Writes count frames from first as a WAV of the same format, fading in and out over the frames
   given. */
static int wav_write(const char *path, const wav *w, long first, long count, long fade_in, long fade_out)
{
    int block = w->channels * w->bits / 8, c;
    long i, size = count * block;
    FILE *f = fopen(path, "wb");
    if (!f)
        return 0;
    fwrite("RIFF", 1, 4, f); put(f, 36 + size, 4); fwrite("WAVEfmt ", 1, 8, f);
    put(f, 16, 4); put(f, 1, 2); put(f, w->channels, 2); put(f, w->rate, 4);
    put(f, (long)w->rate * block, 4); put(f, block, 2); put(f, w->bits, 2);
    fwrite("data", 1, 4, f); put(f, size, 4);
    for (i = 0; i < count; i++) {
        double gain = 1;
        if (i < fade_in)
            gain = (double)i / fade_in;
        if (count - i < fade_out && (double)(count - i) / fade_out < gain)
            gain = (double)(count - i) / fade_out;
        for (c = 0; c < w->channels; c++) {
            const unsigned char *d = w->data + ((first + i) * w->channels + c) * (w->bits / 8);
            if (w->bits == 16)
                put(f, (long)((short)(d[0] | d[1] << 8) * gain), 2);
            else
                put(f, (long)((d[0] - 128) * gain) + 128, 1);
        }
    }
    return fclose(f) == 0;
}

/* Cuts [begin, end) seconds of w into out, if that is a range of it. */
static int cut(const wav *w, const char *out, double begin, double end, double fade_in, double fade_out)
{
    long b = (long)(begin * w->rate), e = (long)(end * w->rate);
    if (e > frames(w))
        e = frames(w);
    if (!w->data || b < 0 || e <= b)
        return 0;
    return wav_write(out, w, b, e - b, (long)(fade_in * w->rate), (long)(fade_out * w->rate));
}

/* wavstk.dll: one WAV opened at a time. */
static wav opened;

int Close(void)
{
    free(opened.data);
    memset(&opened, 0, sizeof opened);
    return 1;
}

int Open(const char *file)
{
    Close();
    return wav_read(file, &opened);
}

/* The left (or only) channel's sample at that second, -1..1; 0 outside the music. */
double GetLValue(double secondTime)
{
    long frame = (long)(secondTime * opened.rate);
    return frame >= 0 && frame < frames(&opened) ? sample(&opened, frame, 0) : 0;
}

int Split(const char *fileWavOut, double begin, double end, double in_time, double out_time)
{
    return cut(&opened, fileWavOut, begin, end, in_time, out_time);
}

int Decode(const char *sourceFileMp3, const char *destFileWav)
{
    return 0;
}

int GetDecodePercent(void)
{
    return 0;
}

int Encode(const char *sourceFileWav, const char *destFileMp3)
{
    return 0;
}

int GetPercent(void)
{
    return 0;
}

/* tqdll.dll */
int CreateTQms(const char *file_in, int begin, int length, const char *file_out)
{
    wav w;
    int done;
    if (!wav_read(file_in, &w))
        return 0;
    done = cut(&w, file_out, begin / 1000.0, (begin + length) / 1000.0, 0, 0);
    free(w.data);
    return done;
}

/* tqmpdll.dll: the player. */
static long music_length = -1, music_pos, started;
static int playing;

static long now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000L + t.tv_nsec / 1000000;
}

int GetMusicPos(void)
{
    long pos = music_pos + (playing ? now() - started : 0);
    return music_length < 0 ? 0 : pos < music_length ? pos : music_length;
}

int CloseMusic(void)
{
    music_length = -1;
    music_pos = playing = 0;
    return 1;
}

int OpenMusic(const char *file_in, void *window)
{
    wav w;
    CloseMusic();
    if (!wav_read(file_in, &w))
        return 0;
    music_length = length_ms(&w);
    free(w.data);
    return 1;
}

int GetMusicLength(void)
{
    return music_length < 0 ? 0 : music_length;
}

int PlayMusic(void)
{
    if (music_length < 0)
        return 0;
    if (!playing) {
        started = now();
        playing = 1;
    }
    return 1;
}

int PauseMusic(void)
{
    music_pos = GetMusicPos();
    playing = 0;
    return 1;
}

int SetMusicPos(int pos)
{
    music_pos = pos;
    started = now();
    return music_length >= 0;
}
