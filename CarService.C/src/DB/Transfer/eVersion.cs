/*
 * Two transfer version values, v3 and v4, numbered 1 and 2.
 */
namespace CarService.C.DB.Transfer
{
  public enum eVersion { v3 = 1, v4 = 2 };
}
