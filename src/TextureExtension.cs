/*
 * Scanline flood fills over a Texture2D's pixel array. Each method copies all pixels with
 * GetPixels and queues the seed point. For each dequeued point it paints rightward and then
 * leftward until a stop pixel, queuing the pixel above and below each painted one. The result goes
 * back only through SetPixels, so callers must call Apply, as Coloring does. The variants differ
 * in their stop rule, and four of them report through AppController.isSameColor.
 */
using System.Collections.Generic;
using UnityEngine;

public static class TextureExtension
{
  /// <summary>
  /// The row scans paint any pixel that is not a stop, whatever its colour. Vertical spread instead
  /// needs the seed's colour or full transparency. aX and aY must lie inside the texture, because
  /// the seed colour is read before any bounds check.
  /// </summary>
  public static void FloodFillArea(this Texture2D aTex, int aX, int aY, Color aFillColor)
  {
    // Counts the stops met by the rightward scans. The first five set AppController.isSameColor
    // true; the sixth sets it false, and stopsCounted then freezes it. Example: a tap on a pixel
    // that already holds the fill colour stops once and paints nothing, so the flag stays true. A
    // real fill meets many stops, including seeds queued twice, and ends false. With no stop at
    // all, the flag keeps its earlier value.
    int stops = 0;
    bool stopsCounted = false;
    var w = aTex.width;
    var h = aTex.height;
    var colors = aTex.GetPixels();
    // Pixels are row-major from the bottom row. With width 4, pixel (1, 2) is index 1 + 2 * 4 = 9,
    // and the pixel above it is 13.
    var refCol = colors[aX + aY * w];
    var queue = new Queue<Point>();
    queue.Enqueue(new Point(aX, aY));
    // Each pass paints one row segment. The loop ends once no painted pixel has left an unpainted
    // matching neighbour in the queue.
    while (queue.Count > 0)
    {
      var p = queue.Dequeue();
      var seedIsStop = false;
      for (var x = p.x; x < w; x++)
      {
        Color col = colors[x + p.y * w];
        // Color.black is (0, 0, 0, 1), so dark grey or semi-transparent black outline pixels do
        // not stop the scan. When the fill colour has alpha 0, already painted pixels are not
        // stops here, and FloodFillArea1 adds that case.
        if ((col == aFillColor && col.a != 0f) || col == Color.black)
        {
          if (!stopsCounted)
          {
            if (stops < 5)
            {
              stops++;
              AppController.isSameColor = true;
            }
            
            else
            {
              stops++;
              stopsCounted = true;
              AppController.isSameColor = false;
            }
          }
          seedIsStop = x == p.x;
          break;
        }
        colors[x + p.y * w] = aFillColor;


        // The bounds checks keep row p.y+1 and p.y-1 inside the array. A pixel may be queued more
        // than once. With an opaque fill colour, a repeated seed stops at once on its own painted
        // pixel.
        if (p.y + 1 < h)
        {
          col = colors[x + p.y * w + w];
          // Transparent neighbours are queued even when they differ from refCol, so a fill started
          // on a coloured pixel can run on into transparent areas.
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y + 1));
            }
          }
        }
        if (p.y - 1 >= 0)
        {
          col = colors[x + p.y * w - w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y - 1));
            }
          }
        }
      }
      // The rightward scan already handled the seed pixel, so this scan starts one step left. It
      // never touches the stop counter, and it is skipped when the seed itself is a stop, so a tap
      // on an outline paints nothing.
      for (var x = p.x - 1; x >= 0 && !seedIsStop; x--)
      {
        Color col = colors[x + p.y * w];
        if ((col == aFillColor && col.a != 0f) || col == Color.black)
        {
          break;
        }
        colors[x + p.y * w] = aFillColor;

        if (p.y + 1 < h)
        {
          col = colors[x + p.y * w + w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y + 1));
            }
          }
        }
        if (p.y - 1 >= 0)
        {
          col = colors[x + p.y * w - w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y - 1));
            }
          }
        }
      }
    }
    aTex.SetPixels(colors);
  }

  /// <summary>
  /// Queue entry for a seed pixel. Coordinates are stored as short, so the int constructor's cast
  /// keeps them intact only up to 32767.
  /// </summary>
  public struct Point
  {
    public short x;
    public short y;

    public Point(short aX, short aY)
    {
      x = aX;
      y = aY;
    }

    public Point(int aX, int aY) : this((short)aX, (short)aY)
    {
    }
  }

  
  /// <summary>
  /// Works like FloodFillArea, with the same stop counting, but any pixel equal to the fill colour
  /// is a stop whatever its alpha. Coloring calls it with the current colour at alpha 0. The extra
  /// stop then halts the row scans at pixels this call has already turned transparent.
  /// </summary>
  public static void FloodFillArea1(this Texture2D aTex, int aX, int aY, Color aFillColor)
  {
    
    int stops = 0;
    bool stopsCounted = false;
    var w = aTex.width;
    var h = aTex.height;
    var colors = aTex.GetPixels();
    var refCol = colors[aX + aY * w];
    var queue = new Queue<Point>();
    queue.Enqueue(new Point(aX, aY));
    while (queue.Count > 0)
    {
      var p = queue.Dequeue();
      var seedIsStop = false;
      for (var x = p.x; x < w; x++)
      {
        Color col = colors[x + p.y * w];
        // In this form the first test adds nothing: a stop is any fill-coloured pixel or pure
        // black.
        if ((col == aFillColor && col.a != 0f) || (col == aFillColor || col == Color.black))
        {
          if (!stopsCounted)
          {
            if (stops < 5)
            {
              stops++;
              AppController.isSameColor = true;
            }
            else
            {
              stops++;
              stopsCounted = true;
              AppController.isSameColor = false;
            }
          }
          seedIsStop = x == p.x;
          break;
        }
        colors[x + p.y * w] = aFillColor;


        if (p.y + 1 < h)
        {
          col = colors[x + p.y * w + w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y + 1));
            }
          }
        }
        if (p.y - 1 >= 0)
        {
          col = colors[x + p.y * w - w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y - 1));
            }
          }
        }
      }
      for (var x = p.x - 1; x >= 0 && !seedIsStop; x--)
      {
        Color col = colors[x + p.y * w];
        if ((col == aFillColor && col.a != 0f) || (col == aFillColor || col == Color.black))
        {
          break;
        }
        colors[x + p.y * w] = aFillColor;
        if (p.y + 1 < h)
        {
          col = colors[x + p.y * w + w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y + 1));

            }
          }
        }
        if (p.y - 1 >= 0)
        {
          col = colors[x + p.y * w - w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y - 1));
            }
          }
        }
      }
    }
    aTex.SetPixels(colors);
  }

  /// <summary>
  /// Same as FloodFillArea, except that pure white, not black, is the outline colour that stops the
  /// row scans.
  /// </summary>
  public static void FloodFillAreaForMagicWork(this Texture2D aTex, int aX, int aY, Color aFillColor)
  {
    int stops = 0;
    bool stopsCounted = false;
    var w = aTex.width;
    var h = aTex.height;
    var colors = aTex.GetPixels();
    var refCol = colors[aX + aY * w];
    var queue = new Queue<Point>();
    queue.Enqueue(new Point(aX, aY));
    while (queue.Count > 0)
    {
      var p = queue.Dequeue();
      var seedIsStop = false;
      for (var x = p.x; x < w; x++)
      {
        Color col = colors[x + p.y * w];
        // Color.white is (1, 1, 1, 1), so near-white or semi-transparent white pixels are painted
        // like any other.
        if ((col == aFillColor && col.a != 0f) || col == Color.white)
        {
          if (!stopsCounted)
          {
            if (stops < 5)
            {
              stops++;
              AppController.isSameColor = true;
            }

            else
            {
              stops++;
              stopsCounted = true;
              AppController.isSameColor = false;
            }
          }
          seedIsStop = x == p.x;
          break;
        }
        colors[x + p.y * w] = aFillColor;


        if (p.y + 1 < h)
        {
          col = colors[x + p.y * w + w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y + 1));
            }
          }
        }
        if (p.y - 1 >= 0)
        {
          col = colors[x + p.y * w - w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y - 1));
            }
          }
        }
      }
      for (var x = p.x - 1; x >= 0 && !seedIsStop; x--)
      {
        Color col = colors[x + p.y * w];
        if ((col == aFillColor && col.a != 0f) || col == Color.white)
        {
          break;
        }
        colors[x + p.y * w] = aFillColor;

        if (p.y + 1 < h)
        {
          col = colors[x + p.y * w + w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y + 1));
            }
          }
        }
        if (p.y - 1 >= 0)
        {
          col = colors[x + p.y * w - w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y - 1));
            }
          }
        }
      }
    }
    aTex.SetPixels(colors);
    
  }

  /// <summary>
  /// White-outline counterpart of FloodFillArea1. A stop is any pixel equal to the fill colour,
  /// whatever its alpha, or pure white.
  /// </summary>
  public static void FloodFillAreaForMagicWork1(this Texture2D aTex, int aX, int aY, Color aFillColor)
  {
    int stops = 0;
    bool stopsCounted = false;
    var w = aTex.width;
    var h = aTex.height;
    var colors = aTex.GetPixels();
    var refCol = colors[aX + aY * w];
    var queue = new Queue<Point>();
    queue.Enqueue(new Point(aX, aY));
    while (queue.Count > 0)
    {
      var p = queue.Dequeue();
      var seedIsStop = false;
      for (var x = p.x; x < w; x++)
      {
        Color col = colors[x + p.y * w];
        if ((col == aFillColor && col.a != 0f) || (col == aFillColor || col == Color.white))
        {
          if (!stopsCounted)
          {
            if (stops < 5)
            {
              stops++;
              AppController.isSameColor = true;
            }
            else
            {
              stops++;
              stopsCounted = true;
              AppController.isSameColor = false;
            }
          }
          seedIsStop = x == p.x;
          break;
        }
        colors[x + p.y * w] = aFillColor;


        if (p.y + 1 < h)
        {
          col = colors[x + p.y * w + w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y + 1));
            }
          }
        }
        if (p.y - 1 >= 0)
        {
          col = colors[x + p.y * w - w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y - 1));
            }
          }
        }
      }
      for (var x = p.x - 1; x >= 0 && !seedIsStop; x--)
      {
        Color col = colors[x + p.y * w];
        if ((col == aFillColor && col.a != 0f) || (col == aFillColor || col == Color.white))
        {
          break;
        }
        colors[x + p.y * w] = aFillColor;
        if (p.y + 1 < h)
        {
          col = colors[x + p.y * w + w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y + 1));

            }
          }
        }
        if (p.y - 1 >= 0)
        {
          col = colors[x + p.y * w - w];
          if (col == refCol || (col.a == 0f))
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y - 1));
            }
          }
        }
      }
    }
    aTex.SetPixels(colors);
  }

  /// <summary>
  /// Fills everything reachable from the seed that is not exactly aBorderColor, ignoring the colour
  /// under the tap. The mask lets each pixel be painted once, and a seed queued twice stops at
  /// once. That ends the fill even when the fill colour already appears inside the region. It does
  /// not touch isSameColor.
  /// </summary>
  public static void FloodFillBorder(this Texture2D aTex, int aX, int aY, Color aFillColor, Color aBorderColor)
  {
    var w = aTex.width;
    var h = aTex.height;
    var colors = aTex.GetPixels();
    // One byte per pixel, indexed like colors; 1 means painted during this call.
    var mask = new byte[colors.Length];
    var queue = new Queue<Point>();
    queue.Enqueue(new Point(aX, aY));
    while (queue.Count > 0)
    {
      var p = queue.Dequeue();
      var seedIsStop = false;
      for (var x = p.x; x < w; x++)
      {
        if (mask[x + p.y * w] > 0 || colors[x + p.y * w] == aBorderColor)
        {
          seedIsStop = x == p.x;
          break;
        }
        colors[x + p.y * w] = aFillColor;
        mask[x + p.y * w] = 1;
        // A neighbour is queued only when unvisited and not border, but it can still be queued
        // from several painted pixels before it is painted.
        if (p.y + 1 < h && mask[x + p.y * w + w] == 0 && colors[x + p.y * w + w] != aBorderColor)
          queue.Enqueue(new Point(x, p.y + 1));
        if (p.y - 1 >= 0 && mask[x + p.y * w - w] == 0 && colors[x + p.y * w - w] != aBorderColor)
          queue.Enqueue(new Point(x, p.y - 1));
      }
      for (var x = p.x - 1; x >= 0 && !seedIsStop; x--)
      {
        if (mask[x + p.y * w] > 0 || colors[x + p.y * w] == aBorderColor)
          break;
        colors[x + p.y * w] = aFillColor;
        mask[x + p.y * w] = 1;
        if (p.y + 1 < h && mask[x + p.y * w + w] == 0 && colors[x + p.y * w + w] != aBorderColor)
          queue.Enqueue(new Point(x, p.y + 1));
        if (p.y - 1 >= 0 && mask[x + p.y * w - w] == 0 && colors[x + p.y * w - w] != aBorderColor)
          queue.Enqueue(new Point(x, p.y - 1));
      }
    }
    aTex.SetPixels(colors);
  }

  /// <summary>
  /// Paints the connected run of the seed's colour plus any fully transparent pixels, stopping at
  /// any other opaque colour or at the fill colour. Example: with a white seed and a red fill, the
  /// row white, white, transparent, grey turns red up to the grey. If the seed already holds the
  /// fill colour, the seed is a stop and nothing changes. No stops are counted.
  /// </summary>
  public static void DragFloodFillArea(this Texture2D aTex, int aX, int aY, Color aFillColor)
  {
    var w = aTex.width;
    var h = aTex.height;
    var colors = aTex.GetPixels();
    var refCol = colors[aX + aY * w];
    var queue = new Queue<Point>();
    queue.Enqueue(new Point(aX, aY));
    while (queue.Count > 0)
    {
      var p = queue.Dequeue();
      var seedIsStop = false;
      for (var x = p.x; x < w; x++)
      {
        Color col = colors[x + p.y * w];
        // && binds tighter than ||, so this reads: differs from the seed colour and is opaque, or
        // equals the fill colour.
        if (col != refCol && col.a != 0f || col == aFillColor)
        {
          seedIsStop = x == p.x;
          break;
        }
        colors[x + p.y * w] = aFillColor;

        if (p.y + 1 < h)
        {
          col = colors[x + p.y * w + w];
          if (col == refCol || col.a == 0f)
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y + 1));

            }
          }
        }
        if (p.y - 1 >= 0)
        {
          col = colors[x + p.y * w - w];
          if (col == refCol || col.a == 0f)
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y - 1));
            }
          }
        }

      }
      for (var x = p.x - 1; x >= 0 && !seedIsStop; x--)
      {
        Color col = colors[x + p.y * w];
        if (col != refCol && col.a != 0f || col == aFillColor)
          break;
        colors[x + p.y * w] = aFillColor;
        if (p.y + 1 < h)
        {
          col = colors[x + p.y * w + w];
          if (col == refCol || col.a == 0f)
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y + 1));
            }
          }
        }
        if (p.y - 1 >= 0)
        {
          col = colors[x + p.y * w - w];
          if (col == refCol || col.a == 0f)
          {
            if (col != aFillColor)
            {
              queue.Enqueue(new Point(x, p.y - 1));
            }
          }
        }
      }
    }
    aTex.SetPixels(colors);
  }
}
