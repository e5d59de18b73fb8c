/*
 * Declares callback signatures for photo read progress, card insertion carrying Personal data, and
 * card removal.
 */
using System;
using PCSC;
using PCSC.Iso7816;
using ZXing;
using ZXing.Common;
using System.Diagnostics.CodeAnalysis;

namespace IDCard
{
  public delegate void handlePhotoProgress(Int32 value, Int32 maximum);
  public delegate void handleCardInserted(Personal personal);
  public delegate void handleCardRemoved();
}
