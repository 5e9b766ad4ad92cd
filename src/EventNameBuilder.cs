/*
 * Turns a check-in result into a display name for its event. A non-blank alternate name is
 * returned as is, and a null result gives an empty string. Otherwise rating, age, parafencing and
 * gender labels are mapped from the result's codes and joined with single spaces, ending with the
 * weapon.
 */
using System.Linq;
using System.Text;
using FencingTime.Api.v1;


namespace FTKiosk
{
  public static class EventNameBuilder
  {
    public static string BuildEventName(CheckInResult res)
    {
      if (res == null)
      {
        return string.Empty;
      }

      // Default to the alt name if it exists; it is already assumed to be
      // complete.
      //
      if (!string.IsNullOrWhiteSpace(res.EventAltName))
        return res.EventAltName;

      // Build up the event name.
      //
      string strRating = "";
      // An unrecognized or null rating code leaves the rating empty, so it is dropped from the
      // name.
      switch (res.RatingLevel)
      {
        case "Unrated": strRating = "Unrated"; break;
        case "EAndUnder": strRating = "E && Under"; break;
        case "DivIII": strRating = "Division III"; break;
        case "DivII": strRating = "Division II"; break;
        case "DivI": strRating = "Division I"; break;
        case "DivIA": strRating = "Division I-A"; break;
      }

      // Generate the age string.
      //
      string strAge = string.Empty;
      if (res.AgeLimit != null)
      {
        switch (res.AgeLimit)
        {
          // Senior appears only when there is no rating and the event is not parafencing; in every
          // other case the age part is left out.
          case "SR": if (string.IsNullOrEmpty(strRating) && !res.Wheelchair) strAge = "Senior"; break;
          // Any age code not listed here leaves the age empty.
          case "JR":
          case "U19": strAge = "Junior"; break;
          case "U16":
          case "CDT": strAge = "Cadet"; break;
          case "Y14": strAge = "Youth-14"; break;
          case "Y12": strAge = "Youth-12"; break;
          case "Y10": strAge = "Youth-10"; break;
          case "Y8": strAge = "Youth-8"; break;
          case "VET": strAge = "Vet Combined"; break;
          case "V40": strAge = "Vet 40"; break;
          case "V50": strAge = "Vet 50"; break;
          case "V60": strAge = "Vet 60"; break;
          case "V70": strAge = "Vet 70"; break;
          case "V80": strAge = "Vet 80"; break;
        }
      }

      // Handle the parafencing option.
      //
      string strWheelchair = res.Wheelchair ? "Parafencing" : string.Empty;

      // Handle the gender option.
      //
      string strGender;
      // Any gender code other than Mens or Womens, including null, becomes Mixed.
      switch (res.GenderMix)
      {
        case "Mens":   strGender = "Men's"; break;
        case "Womens": strGender = "Women's"; break;
        default:       strGender = "Mixed"; break;
      }

      // Build up the entire event name by concatenating the pieces
      StringBuilder sb = new StringBuilder();
      if (!string.IsNullOrEmpty(strRating))
      {
        sb.Append(strRating);
      }
      if (!string.IsNullOrEmpty(strAge))
      {
        // A space goes in only when text already precedes it, so the name never starts with a
        // space.
        if (sb.Length > 0)
        {
          sb.Append(" ");
        }
        sb.Append(strAge);
      }
      if (!string.IsNullOrEmpty(strWheelchair))
      {
        if (sb.Length > 0)
        {
          sb.Append(" ");
        }
        sb.Append(strWheelchair);
      }
      // Gender and weapon are always appended, so this path never returns an empty name; for
      // example DivII, Y14, no wheelchair, Womens and Epee give "Division II Youth-14 Women's
      // Epee".
      if (sb.Length > 0)
      {
        sb.Append(" ");
      }
      sb.Append(strGender);
      sb.Append(" ");
      sb.Append(res.Weapon);
      return sb.ToString();
    }
  }
}
