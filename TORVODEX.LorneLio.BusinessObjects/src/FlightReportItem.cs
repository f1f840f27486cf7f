/*
 * Holds one flight segment's data for reports, boarding passes and bag tags. Callers fill the
 * plain properties, and derived getters build display text and figures from the current field
 * values on every read, with nothing cached. HasMarketingFlight depends only on
 * MarketingCarrierCode, and it controls the marketing flight number, the "Operated by" texts and
 * which carrier's logo and icon are used. Weight figures go through WeightUnits, where only Kgs
 * means kilograms and every other value is treated as pounds. Fuel figures come from
 * TotalFuelLoad, UpliftFuelLoad and RemainingFuelLoad. No setter checks its value, so a caller can
 * replace an empty-string default with null.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.Helpers;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// A flat holder for one flight segment's report and boarding document data. Most values are
    /// stored as set; derived properties add fallbacks and formatting for printing.
    /// </summary>
    public class FlightReportItem
    {
        #region Constants

        /// <summary>
        /// Base64-encoded image bytes, decoded only by FormattedBoardingPassBagTagLogo in test
        /// environments.
        /// </summary>
        private const string SAMPLE_LOGO_IMAGE_BASE64 =
            "iVBORw0KGgoAAAANSUhEUgAAALQAAABsCAIAAABMwg8nAAAACXBIWXMAAAsTAAALEwEAmpwYAAAJTWlUWHRYTUw6Y29tLmFkb2JlLnhtcAAAAAAAPD94cGFja2V0IGJlZ2luPSLvu78iIGlkPSJXNU0wTXBDZWhpSHpyZVN6TlRjemtjOWQiPz4gPHg6eG1wbWV0YSB4bWxuczp4PSJhZG9iZTpuczptZXRhLyIgeDp4bXB0az0iQWRvYmUgWE1QIENvcmUgNS42LWMxNDUgNzkuMTYzNDk5LCAyMDE4LzA4LzEzLTE2OjQwOjIyICAgICAgICAiPiA8cmRmOlJERiB4bWxuczpyZGY9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkvMDIvMjItcmRmLXN5bnRheC1ucyMiPiA8cmRmOkRlc2NyaXB0aW9uIHJkZjphYm91dD0iIiB4bWxuczp4bXBNTT0iaHR0cDovL25zLmFkb2JlLmNvbS94YXAvMS4wL21tLyIgeG1sbnM6c3RFdnQ9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9zVHlwZS9SZXNvdXJjZUV2ZW50IyIgeG1sbnM6c3RSZWY9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9zVHlwZS9SZXNvdXJjZVJlZiMiIHhtbG5zOmRjPSJodHRwOi8vcHVybC5vcmcvZGMvZWxlbWVudHMvMS4xLyIgeG1sbnM6cGhvdG9zaG9wPSJodHRwOi8vbnMuYWRvYmUuY29tL3Bob3Rvc2hvcC8xLjAvIiB4bWxuczp0aWZmPSJodHRwOi8vbnMuYWRvYmUuY29tL3RpZmYvMS4wLyIgeG1sbnM6ZXhpZj0iaHR0cDovL25zLmFkb2JlLmNvbS9leGlmLzEuMC8iIHhtbG5zOnhtcD0iaHR0cDovL25zLmFkb2JlLmNvbS94YXAvMS4wLyIgeG1wTU06RG9jdW1lbnRJRD0iYWRvYmU6ZG9jaWQ6cGhvdG9zaG9wOjVjZTFmZWYxLTMxYTYtYmQ0OC1iYjdkLWJlYzUxMTc0MzU1ZSIgeG1wTU06SW5zdGFuY2VJRD0ieG1wLmlpZDoyZTEzOTU4Mi02YzdiLWFhNDctYWRmYS04NzAzOWYzMjExODciIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0iOEVCOTVEQjYyMDJDMzcxODZGRDIzNDhGN0UyNUNFQjgiIGRjOmZvcm1hdD0iaW1hZ2UvcG5nIiBwaG90b3Nob3A6Q29sb3JNb2RlPSIzIiBwaG90b3Nob3A6SUNDUHJvZmlsZT0iIiB0aWZmOkltYWdlV2lkdGg9IjUwMCIgdGlmZjpJbWFnZUxlbmd0aD0iMzAwIiB0aWZmOlBob3RvbWV0cmljSW50ZXJwcmV0YXRpb249IjIiIHRpZmY6U2FtcGxlc1BlclBpeGVsPSIzIiB0aWZmOlhSZXNvbHV0aW9uPSIxLzEiIHRpZmY6WVJlc29sdXRpb249IjEvMSIgdGlmZjpSZXNvbHV0aW9uVW5pdD0iMSIgZXhpZjpFeGlmVmVyc2lvbj0iMDIyMSIgZXhpZjpDb2xvclNwYWNlPSI2NTUzNSIgZXhpZjpQaXhlbFhEaW1lbnNpb249IjUwMCIgZXhpZjpQaXhlbFlEaW1lbnNpb249IjMwMCIgeG1wOkNyZWF0ZURhdGU9IjIwMjAtMTItMDJUMTg6MzY6MTgtMDY6MDAiIHhtcDpNb2RpZnlEYXRlPSIyMDIwLTEyLTAyVDE4OjM3OjU3LTA2OjAwIiB4bXA6TWV0YWRhdGFEYXRlPSIyMDIwLTEyLTAyVDE4OjM3OjU3LTA2OjAwIj4gPHhtcE1NOkhpc3Rvcnk+IDxyZGY6U2VxPiA8cmRmOmxpIHN0RXZ0OmFjdGlvbj0ic2F2ZWQiIHN0RXZ0Omluc3RhbmNlSUQ9InhtcC5paWQ6NDgxZWM5YjAtMDljNS0zYTRjLWJjZGEtOWVmZTI4OGRiZDRmIiBzdEV2dDp3aGVuPSIyMDIwLTEyLTAyVDE4OjM3OjU3LTA2OjAwIiBzdEV2dDpzb2Z0d2FyZUFnZW50PSJBZG9iZSBQaG90b3Nob3AgQ0MgMjAxOSAoV2luZG93cykiIHN0RXZ0OmNoYW5nZWQ9Ii8iLz4gPHJkZjpsaSBzdEV2dDphY3Rpb249ImNvbnZlcnRlZCIgc3RFdnQ6cGFyYW1ldGVycz0iZnJvbSBpbWFnZS9qcGVnIHRvIGltYWdlL3BuZyIvPiA8cmRmOmxpIHN0RXZ0OmFjdGlvbj0iZGVyaXZlZCIgc3RFdnQ6cGFyYW1ldGVycz0iY29udmVydGVkIGZyb20gaW1hZ2UvanBlZyB0byBpbWFnZS9wbmciLz4gPHJkZjpsaSBzdEV2dDphY3Rpb249InNhdmVkIiBzdEV2dDppbnN0YW5jZUlEPSJ4bXAuaWlkOjJlMTM5NTgyLTZjN2ItYWE0Ny1hZGZhLTg3MDM5ZjMyMTE4NyIgc3RFdnQ6d2hlbj0iMjAyMC0xMi0wMlQxODozNzo1Ny0wNjowMCIgc3RFdnQ6c29mdHdhcmVBZ2VudD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTkgKFdpbmRvd3MpIiBzdEV2dDpjaGFuZ2VkPSIvIi8+IDwvcmRmOlNlcT4gPC94bXBNTTpIaXN0b3J5PiA8eG1wTU06RGVyaXZlZEZyb20gc3RSZWY6aW5zdGFuY2VJRD0ieG1wLmlpZDo0ODFlYzliMC0wOWM1LTNhNGMtYmNkYS05ZWZlMjg4ZGJkNGYiIHN0UmVmOmRvY3VtZW50SUQ9IjhFQjk1REI2MjAyQzM3MTg2RkQyMzQ4RjdFMjVDRUI4IiBzdFJlZjpvcmlnaW5hbERvY3VtZW50SUQ9IjhFQjk1REI2MjAyQzM3MTg2RkQyMzQ4RjdFMjVDRUI4Ii8+IDx0aWZmOkJpdHNQZXJTYW1wbGU+IDxyZGY6U2VxPiA8cmRmOmxpPjg8L3JkZjpsaT4gPHJkZjpsaT44PC9yZGY6bGk+IDxyZGY6bGk+ODwvcmRmOmxpPiA8L3JkZjpTZXE+IDwvdGlmZjpCaXRzUGVyU2FtcGxlPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/PkDaji8AABJfSURBVHja7Z37W1PXEob7//8l1hYtcqlW2wpSRcBL1WpbFapIwVRCwHpDbc578j5nznp2QsolAZLM/JAnbHZ29pP51jffzJq19hfNtLQ97Iv8CdISHGkJjrQER1qCIy3BkZbgSEtwpB2H/dOyBEdaZ2T0Gx8JjoFHSYIjQfDP58+f48+VlZWZmZnXr19nWElrlrCYnZ29fPny2NjY7du3Exxp/7WnT5/CFpcuXZqfn//9998fPXoERPpKHgmOAchEgMXVq1eBxc2bN4HFL7/8cv/+/dXV1W+//RYWSXCMoiEynjx58uOPP168eHFhYeHx48cPHz4EFhy8c+cOtPHdd9+BlQTHyDEHUMD9sMXS0tJvv/0GLB48eMCbW7dugQkQA398/PixrwlLguO0kETAAgR8//33sgXE8KBlYAX5KVvcu3fvw4cPx3BXCY7TUqvgFY2JtsD9i4uLwEK2MIhAISADtnj//v2x3ViC41TYxsYGbEGwABagARBAD7whpgCLH374AaAEW3z69KnfhfMExymy9fX1ycnJyEQgDF6vX78OYoDF7u5uGYAqhfNarfbq1asExzCHFSTFlStXwAew+PXXX+daVlZF27Pcra0t9CkJLZGo/cwEx/CAY3t7GxGK7JA5CCtEGRVGu+N3dnYIQJzPOeAJcCBjExzDjA+EJ/IC2gAZuBwiASURSjxzc3MTIUK44UxO42TO+fnnn/kTxPR2njbBcYrAQZggRkAeeP1+ywDBmzdvPAdhAVtAEuCAfxmAUCScf+PGjXPnzq2urva27JHg6JenD3R+fARWIJvF35AB7rfYBSUsLCwQRGZmZkDD48ePAxazs7Mcn5+fR5b2vL0jwdFjK0MAbyxi7t+gB3LXUB4gA0DAFiDGCqmvIIMjwOKnn376888/M5UdJIPhr127RkQ40FBWeBI74AMQID1AIWoLsxjgAiwuX74Ml5AAH5quEhwnYGtra9evXyccjI2N4ddDxKN6vT49PW15FEBY+YBLZAv+BSzKwkYlmvQwuCQ4eik1UAxTU1Nzc3OMe0Y5cvLvv/8+xKW4DuRhcBEfTsMSRP76668uwqUdFkcBSoKjl1IDzgAZy8vLBgL4w1z0oOTRaDTIY6EK0xbeIDtevHjRhRviCCqHryajeffuXTLHSaYh4adPnz7pVHLRcCrGcH/79u0+R3DZKEoCYtoCvHgFK3/88Ue74C0/zj0AC84ElOfPn7csdpTKaYLjANZxxqsy2YEgYNTiGPBhT8bdu3cP4aSXL1+CM68DPrgIly0nWUok8QYAEcUgGEKSJRDSHBRxCaYER9/JY2Nj4+nTpysrK7VarZ1Utre38VDIBckjClkHoijIA+VhwRSccVneV84ELhAVuBEW5jiACZpB/XDkKLIjwbHfILK1tWXVAWdfaRkjFeZHYVQqHLdv3+Y0Bz2DOMjjoF+N9oQ8TGLxN5flG2PiHlhYJbt48aK9pdZFeMOfHAQxIVMSHH0pZDVbc+IMYtttiBp4HQeYj6BAJyYmwvfyfIU8SGj5rMpj/+DwBhYXF8GZBXXIg+s4g28qxP3cunUrKiL2fwAL/tXOMQmOHhuwIHtk+MIQDkrcoNi0NoXb8I2zqRWn8hFHsyLREw4Kjs3NTQBhZHGqFj7garyS3HJ9jnBj3AOo5T6VO6rj0CUZVnocR/AKDvbnFgG4gdFpARtv2QhuhYr3nGlhSvLg49PT006Z3msZHj1c4yekBUC5FHDkiwgusIVX5sagE4IIFALBgJWyF/XoNbEER9XQm/gDXyIGHZTWrXEMR+z8hirm5ub0kOVL/MeR0hn4DPJQMSgnrXkc1FXcj1O1URCTLYDCjRs3uKyVlX78FAmO/xtDH49C44DgYcvwgQgAEHgIBJCkNBoNHKYakD8wMMQJTnbE/LvKIyICUgDlcYhxzF0hbiyfSGNqIO6TvKl7hTTBccggEiUKjxC2z507h6wzxmO4AUBA2rgHQFSuEGpRcPAeMFUiQoU8cPB+KmAEIG4jZnRJW/gsR2QLeIvLWhOrxI4ER++rnL55/fo1CkMZYSi5du0aQ7a9fTca++y7ke05s7KyGTyhPPAocoFzSGpwavskfnlLb9684WS+9+zZs7rf/4IJmAmYwmEEkb2KpBlWepaJ4MtKhskRBb/gYLwy4ttJ2ze4GVfhcsEBx4CPisuhnJh/51JImb2aPYWF5aw7LQMiZcGUzz579qwSRPrRVzyK4AjX8kMTEXDDV199ZT0gHL+zs+PaoejyxVWuZA/ejpOBF8RgWOGVsMJlK18H6xAFjCwYiQY+tgoefgUWTroiI4AaGAIliAnXJeyH/BIcPbC1tTW0PT5gUKo0I8OMUQggor7Jq4Gjo1e4iDmLC5C4LK/tXlSaxDolokNIE2BhlusiR/v/uCurnAggwHScaBhRcOAGwjYDXQkZHsUruqokD5WjxS5cxZiuTH/DPSJD2rD8UKlkfG5ZyEkLVlwNfwO4zc1NPssb6MEqe2QixCYARMB6/vx5s21PnwRH741o/c0337iLQcynW+jEqRXfM9ZdDyJ5cAJvynQXuAA101QrYxMTE2S5e307eZBIss/D8howJYhE8dtivAlqeamToo3RYg7GemQiYcAFTRCBQ6vX65I/ZpmLLOPFixcoAye05B4XvwMvDko/e9Wq19fXrYJHamN9U6yYMNstLFucOCxGTnPcbFlUGG3SxHA53B6r16Mtg4NOjuDFpaUlQhJ0YsUaQDjxxpFow2nu0fDhEZvEYk2Kl+X6QJagAw+hh8qQdAzbjA4/OMr0gdzSns2YeaqkqRCAyz3w/fz8vK5yVj3SFk92caJxx7H+qGWhDHAq7IJT/3VXLq+5sbEheXBB2YLwwRUATQmLU2VfDDoy4r07JPFzb21tdTzZaW6gwNDHMagEp7IUifwrNsopZ1adaTMcWFBHK8Ai5YKR7jOfoUzBE2AiR+Xbp6amgIVr1E5PHBkGcLTvp+YoxJ3wPyxt51XlNAaoBS6M+IKP7ZExRkAe1rtgnWjLKLt8LXvgYCgnxnpZ/PhXBEMeX3/9NffAFY7YhpPg6AYO/Le7u0uwd5s9RqRb4UAPuBwHmFWW8QXEgCEFh/EFWPBBycP2LcijdDOMwkHzXtsyLDwc2rjJqHImOPpojOYvv/wSb7kpp1NlrjCebVn7Rxz3xhFOXl5eBli28Ji2VGrb9tpEY6aqhby3J/x/2oLI8DAHr4R8hAJSI2ARe+LgTrdQqriBxMRpUld2oF4JQ8DFCfpSeZQ1j7LLF6xEffMoC6aTOfpu+FXaj7oF4DBeOG1WqXwrWs07iBGNRgNucHbt7t27/BfyiJm2qHo5gcI1gYWV0Ip0HVYbbEFar9cru+HgubIVm/863+H5L1++dFLeeTI5gLwDeoi0BfRUfB8zq+a9tvCMQmXo1IGjsqKr49AsaxsoSslDznDdADRg2slBxn2kBnZsiCQwAfFwEFVLpgOGVB4EjkhbYmaVi0RO6xIBZ1aTOY4PFu3v/7V5ularRX+20xPIiMWWMb7BB0DB94QPfQkmYAILo6DK6ytQLJsqMipfOjc3Fyuby/VFCY5jNRJOfFCu7upeXyo1o+sGcD9UQWIif3Dc4oelTNuxlB0cdNUaaYtrD91PB/qxZTe+en193W5yWUdhe5z7xY4oOKKACCzwHDQAaUPdvCnl5F7xRfIQTLqWsIJrt7e3zSxMXty50VKYa37UpDbocgO26jjbApj4s1z9ofIAcM6t8HrmzJmhVx4nDw4dj4MnJydxm750BsQVXZ7WfdteK56hTLkOJwMRJ03s+ZNdbPx0WpXRH4vVUB6mKvbagLaYTov1RW7vx6vTsFDRSXVajBA4eAUQU1NTuLNMSp32JEzogy7kQRpiCUvysLHKIMIVAh8AiIgAknjFu7b8B4FxJlgUl7BI2cIZ4vfChQt8xc7OTrtOSnD0S4e6+bcTGTHRJYtcbZnl8IhB7fjAcwQOF5KULTz4WC1pBsufXM2imXMlIR2iziHCiErRi+VXvH37FuJpz5gSHP1ljkaj4baKsYbMGGEvFl4nQOiYveILYsKE0wo657sl18ePHwGHE/QSEsd9hUs4LSZXuSy4WVhYiIVlLkNqjqqdlmyF+I1jXJ2MY0xA7MVy1hTvEizq9XqX/MU1iYGqaOHBwSarsQubKHEyttSV6FO+5dmzZz7cBLQhNYabHgYAHIxv/IpEMF9ACsS+R2YcjHIEAd6KfXrbF5KgPKKV17QlWvvxsSoyyMleLMIK+qNZLEVBriKNeeVmxFaC4+QNtQilW4lyJ29nStUKNuaIj3IlYCXXdWVR1Dwgj2geRu1aay/Jg6yVj5i1eoWVlRVgevTd1hIcvTQUJX517TKD3po3f5LFmLmAD0MGPq48+C7AgYBQeShWypUHzdYsvxUR8RF7/sXuCaXaPbZn3gw5OCqrPYnZ/O7EeEIDwZuxuJ9lvtA4Q1aeiKbOZqtBBjSoRVwKwBtSidjFsZK/qDxMfLimWyXFV8fOCFzExGRsbKwMVUkYfWEORq1dWK73ddmPW3fDBF2WdWj4SZFhEhFLRaxQoQPwtE09souL3zumLdY8TFsqG2PwCkVZ6vA+OadjQ3Jab8BBruE6Lbzr1BS+Uf3Zs0loHx8fj1jQcYAqNdwmBVRVGvIY3NYnYtNnOzY4M9Yzxskc5H4Usy42KaUl5/ucvXj65tCXs04AHP7WuM0hiLeAhc37bqkW3blu3R1lpY5zrUYTUeXIrrjc3ZWitcc1RTCTrXulSvCWuAfIxppH7NgqCEBzbP84CuWs4waHv6b7Xbo2PB4cFKHE/Wgc5fj+woULzn51JA9wA8LUkoAjzmy2mnpcF+/cWGXJGmGC73LSNQgA5WHzcIgYa94da6xpvWeOWq2Gv+2yiRTUFu0nT54gMnCPdU/gArdH5aAjcyBZ+KydGZzJR5qt9QE+nsidESJnsdcrHjdBDswJJh2BWtIWpLHz9cjSRqORJNF3cMTvi+RkgPrASzfOwhMx+6DhvImJCZyHb7pfFtdyBYuYuB/WMbNwulWByasdftAVqZCN40AE/uCrEa3lepDZ2dnz589zHTu70o4JHGU5Ul8a49tDBiRRbgPdxUCV233GElbbPOPxRLwHPXwpUIOWYvdn8cEbPgJb8C8DB3d40K2D03oDDksIqk4oxKyyvaTd/SKVAglRybWp5quiRFiAA/QsgMDlnk+iMdMy+QOAEss47cyZM5VdvI6yUWuC4zAGGgBHlCX22idvd3d3a2trbW2NAW10iIdP4bCywIAL3XMtWskNIqadsEX7c2j4CHENSIEP3oAe7orrH/TJamk9Zg6zEqtS7nRGuoHe/PDhw+bmJkrQlhmGMhjCbVcKw9+VHZIixYhdEtyymQ8ib7s/tYpvQW0Ii/ToqQAH7nfxsVOmPsEKuLhxpwkC7zkepTCNk4kOpDkhCMoHZ/IRq2e4nGy2Aou93pSkkhHk5MEBQ+B+hrUtF5a5kIS4XDR4xABhpIiNwA1GDPdKgz8xxTYOPmjTXnpoIMHRbLXGwBblDhZqyfJPa1BixUWq5X8tPzSLWVNXKFkkLbs40wYMHOYs4+PjPt7h0f8MKBBuLFj5HE0fPIbUAA0uVLT4bdEzKpuubzY7lUXKB1elDUy2EmZh1OkV3MnQdxteNQfyAoiQqqAearWaCXBs3ObqoECAHRjWu+IpZemkgQRHTFKQkRJi8DT5BSPe8ja5Q8d+KneBjb30QFJUyVZXV23GARnLy8vAaCB2wElwdI4v+5+qKJcW2stjfxdoiK2xgIJLEaEWQENGs9czdtMGI6x05JIu9vz5cx9rZfPOpUuX4mkV9XodTDhLhyDt3mueNmDgaLZKot3n2NAlRB9bPdyJK7YzQGHY3xXljax8Dzw4wn+MdfLPyclJtzyoeBdpQvLik/HcRQlV4dKjeEDE4R6ElnZKwaFTMft+l5aWUKbWPwIW79+/N3F1ixyLZtDG9PS028omPQwzc/h4qdi12R3BIQmAYsUC3PhQVmdQeR0fH3ffxUTGkGsO17BbLY3HF9qMznGfjeukCcfn5+ehluhHT3AMMzjiMTY+5NI+UCHiDIt7Q7tpn49MtraRTXvDD47onyCCECzcAceCupvAgwzYwt3cQIyAyEbfUQkrQQDICMDhZArm9D2vrn+vPLkibVTqHOUDp169ekUQcTZ/eXm5/embaSMHjnjkQMf/JluMLjjSEhxpCY60BEf+BGkJjrQER1qCIy3BkZbgSEtwpA2W/QcVsdKkliisLwAAAABJRU5ErkJggg==";

        /// <summary>
        /// Base64-encoded image bytes, decoded only by FormattedBoardingPassBagTagIcon in test
        /// environments.
        /// </summary>
        private const string SAMPLE_ICON_IMAGE_BASE64 =
            "iVBORw0KGgoAAAANSUhEUgAAAGQAAABkCAIAAAD/gAIDAAAACXBIWXMAAAsTAAALEwEAmpwYAAAFHGlUWHRYTUw6Y29tLmFkb2JlLnhtcAAAAAAAPD94cGFja2V0IGJlZ2luPSLvu78iIGlkPSJXNU0wTXBDZWhpSHpyZVN6TlRjemtjOWQiPz4gPHg6eG1wbWV0YSB4bWxuczp4PSJhZG9iZTpuczptZXRhLyIgeDp4bXB0az0iQWRvYmUgWE1QIENvcmUgNS42LWMxNDUgNzkuMTYzNDk5LCAyMDE4LzA4LzEzLTE2OjQwOjIyICAgICAgICAiPiA8cmRmOlJERiB4bWxuczpyZGY9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkvMDIvMjItcmRmLXN5bnRheC1ucyMiPiA8cmRmOkRlc2NyaXB0aW9uIHJkZjphYm91dD0iIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtbG5zOmRjPSJodHRwOi8vcHVybC5vcmcvZGMvZWxlbWVudHMvMS4xLyIgeG1sbnM6cGhvdG9zaG9wPSJodHRwOi8vbnMuYWRvYmUuY29tL3Bob3Rvc2hvcC8xLjAvIiB4bWxuczp4bXBNTT0iaHR0cDovL25zLmFkb2JlLmNvbS94YXAvMS4wL21tLyIgeG1sbnM6c3RFdnQ9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9zVHlwZS9SZXNvdXJjZUV2ZW50IyIgeG1wOkNyZWF0b3JUb29sPSJBZG9iZSBQaG90b3Nob3AgQ0MgMjAxOSAoV2luZG93cykiIHhtcDpDcmVhdGVEYXRlPSIyMDIwLTEyLTAyVDIwOjE0OjE4LTA2OjAwIiB4bXA6TW9kaWZ5RGF0ZT0iMjAyMC0xMi0wMlQyMDoxNToxMC0wNjowMCIgeG1wOk1ldGFkYXRhRGF0ZT0iMjAyMC0xMi0wMlQyMDoxNToxMC0wNjowMCIgZGM6Zm9ybWF0PSJpbWFnZS9wbmciIHBob3Rvc2hvcDpDb2xvck1vZGU9IjMiIHBob3Rvc2hvcDpJQ0NQcm9maWxlPSJzUkdCIElFQzYxOTY2LTIuMSIgeG1wTU06SW5zdGFuY2VJRD0ieG1wLmlpZDozMWYwZjAwMi1jYzNjLTQyNGQtYjE1Mi00ZWZkMGEyMzIyOTMiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6MzFmMGYwMDItY2MzYy00MjRkLWIxNTItNGVmZDBhMjMyMjkzIiB4bXBNTTpPcmlnaW5hbERvY3VtZW50SUQ9InhtcC5kaWQ6MzFmMGYwMDItY2MzYy00MjRkLWIxNTItNGVmZDBhMjMyMjkzIj4gPHhtcE1NOkhpc3Rvcnk+IDxyZGY6U2VxPiA8cmRmOmxpIHN0RXZ0OmFjdGlvbj0iY3JlYXRlZCIgc3RFdnQ6aW5zdGFuY2VJRD0ieG1wLmlpZDozMWYwZjAwMi1jYzNjLTQyNGQtYjE1Mi00ZWZkMGEyMzIyOTMiIHN0RXZ0OndoZW49IjIwMjAtMTItMDJUMjA6MTQ6MTgtMDY6MDAiIHN0RXZ0OnNvZnR3YXJlQWdlbnQ9IkFkb2JlIFBob3Rvc2hvcCBDQyAyMDE5IChXaW5kb3dzKSIvPiA8L3JkZjpTZXE+IDwveG1wTU06SGlzdG9yeT4gPC9yZGY6RGVzY3JpcHRpb24+IDwvcmRmOlJERj4gPC94OnhtcG1ldGE+IDw/eHBhY2tldCBlbmQ9InIiPz5wHqJCAAAIaUlEQVR42u2cZ1cqSxBF7///SebwzNcAOoKKigFMqBgwoOLbj/Nurb4DZgcndH9gjcOwlux1qvpUdzW/nv149/jlEXhYHpaH5WF5WB6WR+BheVgelocV01Gv1/f29ra2tnZ2ds7Pzz2s7uP29rZQKExNTf3THuPj41wHQcB9D+uvcXJyMjk5CaPZ2dnffwbXIJuenubdVqvlYf1PCkzoaG5ubmJiguuZmRnxWlxcHB0dBdn9/b2H9dxoNAAEKRQErHK5TLbK5/PIan5+npuwq1arPgz/GysrK4o+xsXFhW7u7+8TlRAcGxtDd9w5Ozs7ODjINKzT01NIKfqYBC0qCUNgEX3Hx8fcqdVqQ0NDS0tL6YeFG0A+zWaz8y0sArAIN14lHOgobTFECpVxTeZiZkw5rMvLS/LO4OBgLpd7fHwMvbu+vg4aYBFxxWLx6OiIhxEUN7mWyoaHh4lQhLa2tpZmWFdXVwSUcIAAfYV4lUolVKOJj2CE1FR7SFN6gA/q44eHh6mFxWSvDL2wsCAcXJN3XF5Mcy4spSqDAms0pYyGh+gUZnpgPT09kW7kKpGG8XL1dXd3BwuY6gGuoUO4EYN8ljvgk3sgnNNvHUjb4vWSvtARyVuuSg+IDmriJhz5uPJXJnwWXxVAr+iLORFecNG79hi8zD1kyJS+qS8eUCUIIBWJXJOnzKZmy8G/qa/b21vyFAaCm6Qtcj9ZL7tLNG/q6+sjwbBarVZIHW/qK4uwbm5uNjc38/k8xh2brmL4FX119feZgAUaWIBgsj1U6CEfCHbVlww66RzblS1Y2G6+OYzm28PcuW6enp526ovHYMdr5mAFQYCOQCBLCSZzTxPtAU3TF7zw6JLVw8NDtsIQafDlwYRkeGWmU2Fs4QZHbhoX7LsWqr6FVGJgNZvNjY2NSqWCphSD9XqdqZD8JU3ZNgQRh5+yD8Lr69GXJFhMZExnIyMjBJ3QuDUKLGBk1QzvLi8vv3O3Jm2wcN58efKONq+0UBfaH63VasDSNhcXqO8bjWiSYO3u7g4MDLgFMLBWV1dDyzXaquGVd0lSnyhl0gCL3FwqlUZHR23iY5DIt7a27BmiUilfLoHsFtE/k4wEz/cXL9kruMiIahlPU6RyP2HYaDSyBYvpLxRKxsuMqBw8GR1Y/KlNmg+tTyUe1uXlZaFQ0N769va2m6pdfRky/QkvUtXZ2Vmk/1u8YKmDQy0uSEZrLFb0depLy8TE4/X1dQ/+vRjB4gsTSvKcxkIli5uGQvrSHheTZrZgFYtFd2vLLfq46MrLmof4k5jNCizSOUkKjciFq5vDij5l8Zf0pfmRPzc3NyNyWDGCRXWCU5exBArGamdnR+sKLq9X9CVe2Fc+mFpYmvvy+Tw1jYhASm9R08COFKbA1KICRLry4hltxEdnsn4YlnUvykzKmrutZfV6XWZK+oKIOtPcDWR4jbUH736oQTRJsK6urrQz7M59gAi1HcDL9KUF4k4olIoormvXUUpgEX365r//HuALgsDN09KXttp5vnMlj4ff2RSaSFh8YfVlKPTUn+fuX+VyOZfXxcXFS6R6OXoNS2ueFMBY8+n24E+SOtqBnfFSK57Li1Im6pQUL1jumqeyNc5Ib6l/yOWFvpglI/VN8YVFiWdrnlonAJZtXj23e886eSHAb1xETwws7GJ/f//ra56VSkW8vne/L3mwyM3r6+uda57lctl9TPpSh9B37fclNcF31nTIxzKX6WtwcPAb9/uSBCu0MRXSl3iF9HVwcBCf6OsFLOY+HZRhbG9vuxN/V325exDxHFHBoprRmSt1JsICIu7cF9IXFzyD4Ypb6EUOS6fWtKjiNryGvIKrL6Y//NePe/Rewzo+PoaUNvJ0uM/WDLSy3lVfmvt6UAzHCBZFL9GkZnwYkbNwUnYYUsdoOvXV19cXw7kvWljq0SBDqSlBrVL4JuhYbjJ91Wo1mytJ/zGc+6KFpZgSL212IhbRUc3s6ouBP4h53EUFC2mICCICmfY7kQzXhOHR0VEQBEA0Xtyk+nnPwbUUwtISnVI1r0iGyplwA1axWHz+czZQjUFa88zlcu4GaqpgEVMUIoVCAY1QoFj3phkr0AwPD2NBlYC4UBestoufnp60hkUA8ljMXcKXYBFH8o12/IVrkpRb08BiZWVFxQ3lCw/wmDUAoSxtPfAWH0xWtvoALByA+s4VQWoWRh2hTToEJVKWvyCrrETps7y8jO3ETD0ndrwNS0fQlGu0aCeJvbKdqVPaVidjtdRZ3LnAkCpYJCmtAquZU11RQ0ND9p3J0Oft4e6vMAnq2LuKPvSl7Sxef3wdPSpYZBk1Gaj1XMsmGCgIqgAk0yvWdDDUWlm0GSMTr7BVLe0eskkVLLKPjjO4JlNDvxikLSwZKx1FJouZb0J6SFIbyMp3kfbk/TCsRqPB95xpD1SjXRYwQUFScleHbZmF7Ga/U8IEyuSIgSiVSsnyUx+GhQUXER3y5wuTtrWJ4J7PDvVSqQ3dNVAR9e/HFJbtxCgNGRdlbtkutw8PXlH3dsYOFhHnVr+ho+tiR5RVq1W8hTKXNRGnID19eDaEAjnbVspFSgcjuXCJEKRaF5Wy3OWqrMAi9TAhalJTx7nayahXQmXd3t6ejJUklojFqUgcPK4qaA9sATNdZ3MPAauWYVI7s2H8N2l6ukSDWaXEOzw8xBDUajV5TjV6MG/2plUqGbD0azj6wRL9bpDsgprN0joPfgZWs9lEUzqlLP+l5iFVM2mdBD8DS8f6qKLV4qKhE0Yptgufh0WO15yo6NMPBS0tLb3z96cyl7Our6+Z75gcKfoop9//87EZnQ01IjqHnE5YGRweloflYXlYHpaH5YeH5WF5WB5Wksa/vGUpj9U1SDEAAAAASUVORK5CYII=";

        #endregion

        #region Fields
        /// <summary>
        /// Identity of the item; the constructor leaves it as Guid.Empty until ID is assigned.
        /// </summary>
        private Guid _id;
        /// <summary>
        /// Stored as a byte, so the segment number is limited to 0 through 255.
        /// </summary>
        private byte _segmentNo;
        /// <summary>
        /// Operating carrier image, returned by FormattedBoardingPassBagTagLogo only when the
        /// flight is not a codeshare and sample images are not in use.
        /// </summary>
        private byte[] _carrierLogo;
        private byte[] _carrierIcon;
        private string _carrierName;
        /// <summary>
        /// Operating carrier code, read by FullFlightNo and OperatedByCarrierCode.
        /// </summary>
        private string _carrierCode;
        private string _carrierPrefix;
        private string _carrierWebsite;
        /// <summary>
        /// Operating flight number. It is also the fallback that MarketingFlightNo and
        /// MarketingFullFlightNo use when no marketing number is stored.
        /// </summary>
        private string _flightNo;
        /// <summary>
        /// Marketing carrier image. For a codeshare it takes the place of _carrierLogo, even when
        /// it is null.
        /// </summary>
        private byte[] _marketingCarrierLogo;
        private byte[] _marketingCarrierIcon;
        private string _marketingCarrierName;
        /// <summary>
        /// The only switch for codeshare handling: any non-empty value makes HasMarketingFlight
        /// true.
        /// </summary>
        private string _marketingCarrierCode;
        /// <summary>
        /// Raw marketing number. The MarketingFlightNo getter may return _flightNo or an empty
        /// string instead of this value.
        /// </summary>
        private string _marketingFlightNo;
        private string _aircraftMake;
        private string _aircraftModel;
        private string _aircraftType;
        private string _aircraftTailNo;
        private string _flightDate;
        private string _originIATA;
        private string _originAirportName;
        /// <summary>
        /// Raw city text. The OriginCity getter substitutes _originIATA when this is empty.
        /// </summary>
        private string _originCity;
        private string _originCountryCode;
        /// <summary>
        /// Raw country name. The OriginCountryName getter substitutes _originCountryCode when this
        /// is empty.
        /// </summary>
        private string _originCountryName;
        private string _destinationIATA;
        private string _destinationAirportName;
        private string _destinationCity;
        private string _destinationCountryCode;
        private string _destinationCountryName;
        /// <summary>
        /// Local event times. Each has a UTC counterpart below, and nothing in the class converts
        /// one into the other, so both members of a pair must be set separately.
        /// </summary>
        private DateTime? _scheduledDepartureTime;
        private DateTime? _estimatedDepartureTime;
        private DateTime? _offBlocksTime;
        private DateTime? _takeOffTime;
        private DateTime? _scheduledArrivalTime;
        private DateTime? _estimatedArrivalTime;
        private DateTime? _touchDownTime;
        private DateTime? _onBlocksTime;
        /// <summary>
        /// UTC counterparts of the local times above. No derived property in this class reads them.
        /// </summary>
        private DateTime? _scheduledDepartureTimeUTC;
        private DateTime? _estimatedDepartureTimeUTC;
        private DateTime? _offBlocksTimeUTC;
        private DateTime? _takeOffTimeUTC;
        private DateTime? _scheduledArrivalTimeUTC;
        private DateTime? _estimatedArrivalTimeUTC;
        private DateTime? _touchDownTimeUTC;
        private DateTime? _onBlocksTimeUTC;
        /// <summary>
        /// Stored as given. It is not computed from the scheduled times and is separate from
        /// TotalFlightTime.
        /// </summary>
        private TimeSpan? _estimatedFlightTime;
        private string _cabinWeightDistributionText;
        private string _seatingChartText;
        private byte[] _seatingChartUI;
        /// <summary>
        /// Boarding time is kept as preformatted text. No DateTime parsing or culture formatting is
        /// applied to it.
        /// </summary>
        private string _boardTime;
        private string _departureTerminal;
        private string _departureGate;
        private string _arrivalTerminal;
        private string _arrivalGate;
        private string _message;
        /// <summary>
        /// Selects how _lifBagAverageWeight is read. Only WeightUnit.Kgs counts as kilograms.
        /// </summary>
        private WeightUnit _weightUnits;
        private bool _isContainerized;
        /// <summary>
        /// Selects which sentence FormattedLifCalculationCondition prints.
        /// </summary>
        private LifBagWeightCoefficientType _lifBagWeightCoefficientType;
        /// <summary>
        /// Stored in whatever unit _weightUnits names. The Lbs and Kgs properties convert from it
        /// on read.
        /// </summary>
        private decimal _lifBagAverageWeight;
        private int _totalCargoLoad;
        /// <summary>
        /// Fuel added before departure. StartingFuelLoad subtracts it from the total.
        /// </summary>
        private int _upliftFuelLoad;
        /// <summary>
        /// The base for StartingFuelLoad, FuelBurnedWeight and FuelBurnedPercentage.
        /// </summary>
        private int _totalFuelLoad;
        /// <summary>
        /// Fuel left over. FuelBurnedWeight subtracts it from the total.
        /// </summary>
        private int _remainingFuelLoad;
        private bool _isProgressiveFlight;
        private bool _isMultiSegmentFlight;
        /// <summary>
        /// The print flags are stored here only. No property in this class reads them or changes
        /// its output because of them.
        /// </summary>
        private bool _printFlightMessageOnBP;
        private bool _printSSRsOnBP;
        private bool _printDocsOkForVerifiedPassengersOnBP;
        private bool _printBagWeightOnBT;
        private bool _printOperatedByOnBP;
        private string _defaultCurrencyCode;
        private string _defaultCurrencySymbol;
        private byte[] _remoteCheckInImageOnBP;
        /// <summary>
        /// Combined with SystemHelper.IsDevEnvironment, this decides whether the logo and icon
        /// getters return the sample images.
        /// </summary>
        private bool _isTestEnvironment;
        private string _bcbpEncryptionCertificate;
        #endregion

        #region Constructors
        /// <summary>
        /// Strings start empty rather than null so formatting properties can concatenate them
        /// directly. Image arrays and times start null, meaning "not provided".
        /// </summary>
        public FlightReportItem()
        {
            // Guid.Empty marks an item that has not yet been given an identity.
            _id = Guid.Empty;
            // Segments are numbered from 1.
            _segmentNo = 1;
            // Null images pass straight through the logo and icon getters, so printers can receive
            // null for any carrier without an image.
            _carrierLogo = null;
            _carrierIcon = null;
            _carrierName = string.Empty;
            _carrierCode = string.Empty;
            _carrierPrefix = string.Empty;
            _carrierWebsite = string.Empty;
            // Empty rather than null, so FullFlightNo and the MarketingFlightNo fallback produce
            // text and never a null reference.
            _flightNo = string.Empty;
            _marketingCarrierLogo = null;
            _marketingCarrierIcon = null;
            _marketingCarrierName = string.Empty;
            _marketingCarrierCode = string.Empty;
            // Empty marketing fields mean HasMarketingFlight starts false, so a new item is
            // handled as a non-codeshare flight.
            _marketingFlightNo = string.Empty;
            _aircraftMake = string.Empty;
            _aircraftModel = string.Empty;
            _aircraftType = string.Empty;
            _aircraftTailNo = string.Empty;
            _flightDate = string.Empty;
            // Empty IATA codes make Route print " - " until they are set.
            _originIATA = string.Empty;
            _originAirportName = string.Empty;
            _originCity = string.Empty;
            _originCountryCode = string.Empty;
            _originCountryName = string.Empty;
            _destinationIATA = string.Empty;
            _destinationAirportName = string.Empty;
            _destinationCity = string.Empty;
            _destinationCountryCode = string.Empty;
            _destinationCountryName = string.Empty;
            // With no scheduled departure, FlightDate returns an empty string.
            _scheduledDepartureTime = null;
            _estimatedDepartureTime = null;
            _offBlocksTime = null;
            // Null take-off and touch-down times make TotalFlightTime null until both are set.
            _takeOffTime = null;
            _scheduledArrivalTime = null;
            _estimatedArrivalTime = null;
            _touchDownTime = null;
            _onBlocksTime = null;
            // UTC times start null independently of the local ones.
            _scheduledDepartureTimeUTC = null;
            _estimatedDepartureTimeUTC = null;
            _offBlocksTimeUTC = null;
            _takeOffTimeUTC = null;
            _scheduledArrivalTimeUTC = null;
            _estimatedArrivalTimeUTC = null;
            _touchDownTimeUTC = null;
            _onBlocksTimeUTC = null;
            // Null means no estimate has been supplied. TotalFlightTime does not fill it in.
            _estimatedFlightTime = null;
            _cabinWeightDistributionText = string.Empty;
            _seatingChartText = string.Empty;
            // No seating chart image until one is assigned.
            _seatingChartUI = null;
            _boardTime = string.Empty;
            _departureTerminal = string.Empty;
            _departureGate = string.Empty;
            _arrivalTerminal = string.Empty;
            _arrivalGate = string.Empty;
            _message = string.Empty;
            // The default enum value, so the unit depends on how WeightUnit is declared; all
            // formatting treats anything but Kilogram as pounds.
            _weightUnits = default(WeightUnit);
            // New items are not containerized.
            _isContainerized = false;
            // New items default to the LIF bag average weight, so FormattedLifCalculationCondition
            // prints that average (0.0 until set).
            _lifBagWeightCoefficientType = LifBagWeightCoefficientType.LifBagAverageWeight;
            // Load and fuel figures start at zero, which makes FuelBurnedPercentage return 0 until
            // TotalFuelLoad is set.
            _lifBagAverageWeight = 0;
            // The cargo load starts at zero and is not derived from anything else in the class.
            _totalCargoLoad = 0;
            _upliftFuelLoad = 0;
            _totalFuelLoad = 0;
            _remainingFuelLoad = 0;
            // All flags start false, including every print-on-boarding-pass option.
            _isProgressiveFlight = false;
            _isMultiSegmentFlight = false;
            _printFlightMessageOnBP = false;
            _printSSRsOnBP = false;
            _printDocsOkForVerifiedPassengersOnBP = false;
            _printBagWeightOnBT = false;
            _printOperatedByOnBP = false;
            _defaultCurrencyCode = string.Empty;
            _defaultCurrencySymbol = string.Empty;
            // No remote check-in image by default.
            _remoteCheckInImageOnBP = null;
            // False here means the real carrier images are used until a caller marks the item as a
            // test item.
            _isTestEnvironment = false;
            // Empty until a certificate string is assigned. It is stored as text only.
            _bcbpEncryptionCertificate = string.Empty;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns whatever was last assigned, Guid.Empty for a new item.
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The setter accepts any byte, including 0, with no range check.
        /// </summary>
        public byte SegmentNo
        {
            get { return _segmentNo; }
            set { _segmentNo = value; }
        }

        /// <summary>
        /// Raw operating carrier image. Printing code that should follow the codeshare and test
        /// rules reads FormattedBoardingPassBagTagLogo instead.
        /// </summary>
        public byte[] CarrierLogo
        {
            get { return _carrierLogo; }
            set { _carrierLogo = value; }
        }

        /// <summary>
        /// Picks one image in a fixed order: sample image, marketing carrier image, operating
        /// carrier image. Neither carrier branch falls back to the other. For example, code "XX"
        /// with no marketing logo returns null even when CarrierLogo holds bytes.
        /// </summary>
        public byte[] FormattedBoardingPassBagTagLogo
        {
            get
            {
                // Sample images are used only when the item is flagged as a test environment and
                // SystemHelper does not report a dev environment. In dev, the real carrier logos
                // are still used. Each call decodes the constant again and returns a new array.
                if (IsTestEnvironment && !SystemHelper.IsDevEnvironment)
                {
                    // Returns a freshly decoded array, so a caller that changes these bytes does
                    // not affect later reads.
                    return Convert.FromBase64String(SAMPLE_LOGO_IMAGE_BASE64);
                }
                else if (HasMarketingFlight)
                {
                    // Reached whenever MarketingCarrierCode is non-empty, whether or not
                    // MarketingCarrierLogo was ever set.
                    return MarketingCarrierLogo;
                }
                else
                {
                    // Used for non-codeshare flights outside the sample-image case. The stored
                    // array is returned as is.
                    return CarrierLogo;
                }
            }
        }

        /// <summary>
        /// Raw operating carrier icon. FormattedBoardingPassBagTagIcon decides when it is printed.
        /// </summary>
        public byte[] CarrierIcon
        {
            get { return _carrierIcon; }
            set { _carrierIcon = value; }
        }

        /// <summary>
        /// Like the logo getter, this can return null for a codeshare whose marketing icon was
        /// never set.
        /// </summary>
        public byte[] FormattedBoardingPassBagTagIcon
        {
            get
            {
                // Follows the same rule as FormattedBoardingPassBagTagLogo, so the logo and the
                // icon always come from the same source (sample, marketing carrier or operating
                // carrier).
                if (IsTestEnvironment && !SystemHelper.IsDevEnvironment)
                {
                    // Decodes its own constant on each call, separate from the logo constant.
                    return Convert.FromBase64String(SAMPLE_ICON_IMAGE_BASE64);
                }
                else if (HasMarketingFlight)
                {
                    // Reached for any codeshare, even when MarketingCarrierIcon is null.
                    return MarketingCarrierIcon;
                }
                else
                {
                    // Non-codeshare branch; it returns the stored array or null.
                    return CarrierIcon;
                }
            }
        }

        /// <summary>
        /// Read by OperatedByCarrierName; an empty name suppresses that text.
        /// </summary>
        public string CarrierName
        {
            get { return _carrierName; }
            set { _carrierName = value; }
        }

        /// <summary>
        /// Used as the prefix of FullFlightNo and as the text of OperatedByCarrierCode.
        /// </summary>
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        /// <summary>
        /// Stored only; no derived property in this class reads it.
        /// </summary>
        public string CarrierPrefix
        {
            get { return _carrierPrefix; }
            set { _carrierPrefix = value; }
        }

        public string CarrierWebsite
        {
            get { return _carrierWebsite; }
            set { _carrierWebsite = value; }
        }

        /// <summary>
        /// Besides FullFlightNo, this value is what MarketingFlightNo and MarketingFullFlightNo
        /// return when a codeshare has no marketing number of its own.
        /// </summary>
        public string FlightNo
        {
            get { return _flightNo; }
            set { _flightNo = value; }
        }

        /// <summary>
        /// Reads through the CarrierCode and FlightNo properties, so a null value set on either
        /// formats as an empty slot.
        /// </summary>
        public string FullFlightNo
        {
            // The code and number are separated by a space, e.g. "XX 123"; an empty carrier code
            // leaves a leading space.
            get { return string.Format("{0} {1}", CarrierCode, FlightNo); }
        }

        /// <summary>
        /// Raw marketing carrier image. It reaches print output only through
        /// FormattedBoardingPassBagTagLogo when HasMarketingFlight is true.
        /// </summary>
        public byte[] MarketingCarrierLogo
        {
            get { return _marketingCarrierLogo; }
            set { _marketingCarrierLogo = value; }
        }

        /// <summary>
        /// Raw marketing carrier icon, chosen by FormattedBoardingPassBagTagIcon for codeshares.
        /// </summary>
        public byte[] MarketingCarrierIcon
        {
            get { return _marketingCarrierIcon; }
            set { _marketingCarrierIcon = value; }
        }

        /// <summary>
        /// Stored only. No derived property uses the marketing carrier name, and setting it does
        /// not make the flight a codeshare.
        /// </summary>
        public string MarketingCarrierName
        {
            get { return _marketingCarrierName; }
            set { _marketingCarrierName = value; }
        }

        /// <summary>
        /// The codeshare switch. Changing it from empty to non-empty changes the results of several
        /// getters at once: MarketingFlightNo, the Operated-by texts and the logo and icon.
        /// </summary>
        public string MarketingCarrierCode
        {
            get { return _marketingCarrierCode; }
            set { _marketingCarrierCode = value; }
        }

        /// <summary>
        /// The getter and setter are asymmetric. A value written here can read back as empty or as
        /// FlightNo, depending on MarketingCarrierCode.
        /// </summary>
        public string MarketingFlightNo
        {
            get
            {
                // Without a marketing carrier code the result is always empty, even if
                // _marketingFlightNo holds a value. This keeps codeshare output off non-codeshare
                // flights.
                if (!HasMarketingFlight) return string.Empty;

                // A codeshare with no separate marketing number reuses the operating flight
                // number. For example, marketing code "XX" with an empty marketing number and
                // FlightNo "123" gives "123".
                if (string.IsNullOrEmpty(_marketingFlightNo))
                {
                    // Returns the raw _flightNo field, which may itself be empty. In that case the
                    // result is empty for a codeshare too.
                    return _flightNo;
                }
                else
                {
                    // A stored marketing number always wins over the operating number once the
                    // flight is a codeshare.
                    return _marketingFlightNo;
                }
            }

            // Stores the raw value even for a non-codeshare flight. It starts to show only after
            // MarketingCarrierCode is set.
            set { _marketingFlightNo = value; }
        }

        /// <summary>
        /// For a codeshare with code "XX" and marketing number "456" this gives "XX 456". The
        /// FlightNo fallback in the ternary is reached only when MarketingFlightNo is empty,
        /// meaning no codeshare or both numbers empty.
        /// </summary>
        public string MarketingFullFlightNo
        {
            // Unlike FullMarketingFlightNo, this does not check HasMarketingFlight. With no
            // marketing carrier, MarketingFlightNo is empty, so it falls back to FlightNo and the
            // result starts with a space, e.g. " 123".
            get { return string.Format("{0} {1}", MarketingCarrierCode, !string.IsNullOrEmpty(MarketingFlightNo) ? MarketingFlightNo : FlightNo); }
        }

        /// <summary>
        /// Same text as MarketingFullFlightNo for codeshares, but empty otherwise. For example,
        /// code "XX", no marketing number and FlightNo "123" give "XX 123" through the
        /// MarketingFlightNo fallback.
        /// </summary>
        public string FullMarketingFlightNo
        {
            get
            {
                // Returns empty, not a bare space, when the flight is not a codeshare.
                if (!HasMarketingFlight) return string.Empty;

                // MarketingFlightNo already applies the fallback to FlightNo, so no extra check is
                // needed here.
                return string.Format("{0} {1}", MarketingCarrierCode, MarketingFlightNo);
            }
        }

        /// <summary>
        /// IsNullOrEmpty does not trim, so a code of only spaces still counts as a codeshare.
        /// </summary>
        public bool HasMarketingFlight
        {
            // A codeshare is detected only by a non-empty marketing carrier code. Setting only the
            // marketing name, logo or flight number does not make the flight a codeshare.
            get { return !string.IsNullOrEmpty(MarketingCarrierCode); }
        }

        /// <summary>
        /// Returns a ready-to-print line or an empty string, so no caller needs to repeat the
        /// codeshare check.
        /// </summary>
        public string OperatedByCarrierName
        {
            get
            {
                // The "Operated by" line is produced only for a codeshare whose operating carrier
                // name is known; otherwise the text is empty, so callers can print it
                // unconditionally.
                if (!HasMarketingFlight || string.IsNullOrEmpty(CarrierName))
                {
                    return string.Empty;
                }

                // The English wording is fixed and does not depend on culture. For example,
                // marketing code "XX" with CarrierName "YY Air" gives "Operated by YY Air".
                return string.Format("Operated by {0}", CarrierName);
            }
        }

        /// <summary>
        /// Code variant of the Operated-by line, for layouts that print the operating carrier code
        /// instead of its name.
        /// </summary>
        public string OperatedByCarrierCode
        {
            get
            {
                // Follows the same rule as OperatedByCarrierName, but uses the operating carrier
                // code.
                if (!HasMarketingFlight || string.IsNullOrEmpty(CarrierCode))
                {
                    return string.Empty;
                }

                // For example, marketing code "XX" with CarrierCode "YY" gives "Operated by YY".
                return string.Format("Operated by {0}", CarrierCode);
            }
        }

        /// <summary>
        /// Stored only; the Aircraft text does not include the make.
        /// </summary>
        public string AircraftMake
        {
            get { return _aircraftMake; }
            set { _aircraftMake = value; }
        }

        public string AircraftModel
        {
            get { return _aircraftModel; }
            set { _aircraftModel = value; }
        }

        /// <summary>
        /// Combined with the model by Aircraft only when both are non-empty.
        /// </summary>
        public string AircraftType
        {
            get { return _aircraftType; }
            set { _aircraftType = value; }
        }

        /// <summary>
        /// The one aircraft part that Aircraft always includes, even when empty.
        /// </summary>
        public string AircraftTailNo
        {
            get { return _aircraftTailNo; }
            set { _aircraftTailNo = value; }
        }

        /// <summary>
        /// Builds the aircraft line from model, type and tail number. The make is never part of it.
        /// </summary>
        public string Aircraft
        {
            get
            {
                // Model and type are shown only when both are present; otherwise only the tail
                // number is returned, which may itself be empty. Example: model "737", type "800",
                // tail "N123" gives "737-800 - N123".
                if (string.IsNullOrEmpty(_aircraftModel) || string.IsNullOrEmpty(_aircraftType))
                {
                    // With model or type missing, the result is just the tail number. That may be
                    // an empty string, or null if null was assigned.
                    return AircraftTailNo;
                }
                else
                {
                    // Prints the separators whatever the tail holds. Model "M1", type "T2" and an
                    // empty tail give "M1-T2 - ".
                    return string.Format("{0}-{1} - {2}", AircraftModel, AircraftType, AircraftTailNo);
                }
            }
        }

        /// <summary>
        /// Read-only, computed from ScheduledDepartureTime. A value held in the _flightDate field
        /// does not appear here.
        /// </summary>
        public string FlightDate
        {
            get
            {
                // Derived from the scheduled local departure time, not from _flightDate. The en-US
                // culture fixes English month names regardless of the server culture, and the
                // result is upper-cased, e.g. 5 March 2024 gives "05 MAR 24".
                if (ScheduledDepartureTime != null)
                {
                    // The culture object is created on every read. "dd" and "yy" pad to two
                    // digits, so a day of 5 prints as "05".
                    return ScheduledDepartureTime.Value.ToString("dd MMM yy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).ToUpper();
                }
                // An unscheduled flight has no date text.
                return string.Empty;
            }
        }

        /// <summary>
        /// Raw origin code. It is also the fallback for OriginCity and one half of Route.
        /// </summary>
        public string OriginIATA
        {
            get { return _originIATA; }
            set { _originIATA = value; }
        }

        public string OriginAirportName
        {
            get { return _originAirportName; }
            set { _originAirportName = value; }
        }

        /// <summary>
        /// Reads return the city or, failing that, the IATA code, so a stored empty city is not
        /// visible through this getter.
        /// </summary>
        public string OriginCity
        {
            get
            {
                // Falls back to the IATA code when no city name is set, so the printed document is
                // never left with a blank city while a code is known.
                if (string.IsNullOrEmpty(_originCity))
                {
                    // Returns the raw code field, which may also be empty, giving an empty city
                    // text.
                    return _originIATA;
                }
                else
                {
                    return _originCity;
                }
            }

            // Writes the raw field only. Reading back after setting empty returns OriginIATA.
            set { _originCity = value; }
        }

        /// <summary>
        /// Also the fallback for OriginCountryName.
        /// </summary>
        public string OriginCountryCode
        {
            get { return _originCountryCode; }
            set { _originCountryCode = value; }
        }

        /// <summary>
        /// The name is used when present, otherwise the code.
        /// </summary>
        public string OriginCountryName
        {
            get
            {
                // Falls back to the country code when no country name is set.
                if (string.IsNullOrEmpty(_originCountryName))
                {
                    // Returns the code, which may be empty when neither value was set.
                    return _originCountryCode;
                }
                else
                {
                    return _originCountryName;
                }
            }

            // Setting empty makes later reads return OriginCountryCode.
            set { _originCountryName = value; }
        }

        /// <summary>
        /// Raw destination code. It is also the fallback for DestinationCity and the right half of
        /// Route.
        /// </summary>
        public string DestinationIATA
        {
            get { return _destinationIATA; }
            set { _destinationIATA = value; }
        }

        public string DestinationAirportName
        {
            get { return _destinationAirportName; }
            set { _destinationAirportName = value; }
        }

        /// <summary>
        /// Same fallback rule as OriginCity, applied to the destination fields.
        /// </summary>
        public string DestinationCity
        {
            get
            {
                // Falls back to the destination IATA code when no city name is set.
                if (string.IsNullOrEmpty(_destinationCity))
                {
                    // May be empty when neither the city nor the code was set.
                    return _destinationIATA;
                }
                else
                {
                    return _destinationCity;
                }
            }

            // Writes only the raw city field.
            set { _destinationCity = value; }
        }

        /// <summary>
        /// Also the fallback for DestinationCountryName.
        /// </summary>
        public string DestinationCountryCode
        {
            get { return _destinationCountryCode; }
            set { _destinationCountryCode = value; }
        }

        /// <summary>
        /// Mirrors OriginCountryName for the destination.
        /// </summary>
        public string DestinationCountryName
        {
            get
            {
                // Falls back to the destination country code when no country name is set.
                if (string.IsNullOrEmpty(_destinationCountryName))
                {
                    // Returns the code, which may be empty.
                    return _destinationCountryCode;
                }
                else
                {
                    return _destinationCountryName;
                }
            }

            // Setting empty makes reads return DestinationCountryCode.
            set { _destinationCountryName = value; }
        }

        /// <summary>
        /// Reads the fields directly, so the city fallbacks do not apply. With both codes empty the
        /// route is " - ".
        /// </summary>
        public string Route
        {
            // Uses the raw IATA fields, e.g. "AAA - BBB"; if either is empty the dash still
            // prints.
            get { return string.Format("{0} - {1}", _originIATA, _destinationIATA); }
        }

        /// <summary>
        /// The only source of FlightDate, so setting or clearing it changes that text.
        /// </summary>
        public DateTime? ScheduledDepartureTime
        {
            get { return _scheduledDepartureTime; }
            set { _scheduledDepartureTime = value; }
        }

        /// <summary>
        /// Stored only; no derived property reads the estimated departure.
        /// </summary>
        public DateTime? EstimatedDepartureTime
        {
            get { return _estimatedDepartureTime; }
            set { _estimatedDepartureTime = value; }
        }

        /// <summary>
        /// Stored only; no derived property in this class reads off-blocks times.
        /// </summary>
        public DateTime? OffBlocksTime
        {
            get { return _offBlocksTime; }
            set { _offBlocksTime = value; }
        }

        /// <summary>
        /// Start point of TotalFlightTime.
        /// </summary>
        public DateTime? TakeOffTime
        {
            get { return _takeOffTime; }
            set { _takeOffTime = value; }
        }

        /// <summary>
        /// Stored only; it is not used to derive a flight time.
        /// </summary>
        public DateTime? ScheduledArrivalTime
        {
            get { return _scheduledArrivalTime; }
            set { _scheduledArrivalTime = value; }
        }

        public DateTime? EstimatedArrivalTime
        {
            get { return _estimatedArrivalTime; }
            set { _estimatedArrivalTime = value; }
        }

        /// <summary>
        /// End point of TotalFlightTime.
        /// </summary>
        public DateTime? TouchDownTime
        {
            get { return _touchDownTime; }
            set { _touchDownTime = value; }
        }

        /// <summary>
        /// Stored only; no derived property reads on-blocks times.
        /// </summary>
        public DateTime? OnBlocksTime
        {
            get { return _onBlocksTime; }
            set { _onBlocksTime = value; }
        }

        /// <summary>
        /// UTC times are stored as given. No property here reads them or checks that they match the
        /// local values.
        /// </summary>
        public DateTime? ScheduledDepartureTimeUTC
        {
            get { return _scheduledDepartureTimeUTC; }
            set { _scheduledDepartureTimeUTC = value; }
        }

        public DateTime? EstimatedDepartureTimeUTC
        {
            get { return _estimatedDepartureTimeUTC; }
            set { _estimatedDepartureTimeUTC = value; }
        }

        public DateTime? OffBlocksTimeUTC
        {
            get { return _offBlocksTimeUTC; }
            set { _offBlocksTimeUTC = value; }
        }

        public DateTime? TakeOffTimeUTC
        {
            get { return _takeOffTimeUTC; }
            set { _takeOffTimeUTC = value; }
        }

        public DateTime? ScheduledArrivalTimeUTC
        {
            get { return _scheduledArrivalTimeUTC; }
            set { _scheduledArrivalTimeUTC = value; }
        }

        public DateTime? EstimatedArrivalTimeUTC
        {
            get { return _estimatedArrivalTimeUTC; }
            set { _estimatedArrivalTimeUTC = value; }
        }

        public DateTime? TouchDownTimeUTC
        {
            get { return _touchDownTimeUTC; }
            set { _touchDownTimeUTC = value; }
        }

        public DateTime? OnBlocksTimeUTC
        {
            get { return _onBlocksTimeUTC; }
            set { _onBlocksTimeUTC = value; }
        }

        /// <summary>
        /// Independent of TotalFlightTime. Setting one does not change the other.
        /// </summary>
        public TimeSpan? EstimatedFlightTime
        {
            get { return _estimatedFlightTime; }
            set { _estimatedFlightTime = value; }
        }

        /// <summary>
        /// Actual airborne time computed from the local pair. It has no setter.
        /// </summary>
        public TimeSpan? TotalFlightTime
        {
            get
            {
                // Stays null unless both end points are present.
                TimeSpan? totalTime = null;

                // Measured from local take-off to local touch-down, and null unless both are set.
                // If these local times belong to different time zones the span includes the
                // offset; the UTC pair avoids that.
                if (TouchDownTime != null && TakeOffTime != null)
                {
                    // For example, take-off 10:15 and touch-down 12:45 on the same day give 02:30.
                    // A touch-down before take-off gives a negative span, and DateTime.Kind is
                    // ignored by Subtract.
                    totalTime = TouchDownTime.Value.Subtract(TakeOffTime.Value);
                }

                return totalTime;
            }
        }

        /// <summary>
        /// Preformatted text, stored and returned unchanged.
        /// </summary>
        public string CabinWeightDistributionText
        {
            get { return _cabinWeightDistributionText; }
            set { _cabinWeightDistributionText = value; }
        }

        /// <summary>
        /// Image bytes for the seating chart, null until set.
        /// </summary>
        public byte[] SeatingChartUI
        {
            get { return _seatingChartUI; }
            set { _seatingChartUI = value; }
        }

        /// <summary>
        /// Text form of the seating chart, separate from the image in SeatingChartUI.
        /// </summary>
        public string SeatingChartText
        {
            get { return _seatingChartText; }
            set { _seatingChartText = value; }
        }

        /// <summary>
        /// Returned exactly as set; no time formatting is applied.
        /// </summary>
        public string BoardTime
        {
            get { return _boardTime; }
            set { _boardTime = value; }
        }

        /// <summary>
        /// First half of DepartureTerminalGate.
        /// </summary>
        public string DepartureTerminal
        {
            get { return _departureTerminal; }
            set { _departureTerminal = value; }
        }

        /// <summary>
        /// Second half of DepartureTerminalGate.
        /// </summary>
        public string DepartureGate
        {
            get { return _departureGate; }
            set { _departureGate = value; }
        }

        /// <summary>
        /// Any separator has to be part of the stored values, because none is inserted here.
        /// </summary>
        public string DepartureTerminalGate
        {
            // Joined with no separator, e.g. terminal "T1" and gate "12" give "T112". Either part
            // may be empty.
            get { return DepartureTerminal + DepartureGate; }
        }

        /// <summary>
        /// Unlike the departure fields, the arrival terminal and gate have no combined property.
        /// </summary>
        public string ArrivalTerminal
        {
            get { return _arrivalTerminal; }
            set { _arrivalTerminal = value; }
        }

        public string ArrivalGate
        {
            get { return _arrivalGate; }
            set { _arrivalGate = value; }
        }

        /// <summary>
        /// Stored only; PrintFlightMessageOnBP is a separate flag that this class does not consult.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Controls FormattedWeightUnits, both LIF weight conversions and the number shown in
        /// FormattedLifCalculationCondition.
        /// </summary>
        public WeightUnit WeightUnits
        {
            get { return _weightUnits; }
            set { _weightUnits = value; }
        }

        /// <summary>
        /// Label text for weights. Only the Kgs case has its own label.
        /// </summary>
        public string FormattedWeightUnits
        {
            get
            {
                // Any unit other than Kilogram is labelled "lbs", matching how the weight
                // conversions treat non-kilogram values.
                switch(WeightUnits)
                {
                    // The only unit that gets a kilogram label.
                    case WeightUnit.Kgs:
                        return "kgs";
                    default:
                        // Every other enum value, including the default if it is not Kgs, is
                        // labelled as pounds.
                        return "lbs";
                }
            }
        }

        /// <summary>
        /// Stored only; no derived value here depends on it.
        /// </summary>
        public bool IsContainerized
        {
            get { return _isContainerized; }
            set { _isContainerized = value; }
        }

        /// <summary>
        /// Chooses the note produced by FormattedLifCalculationCondition.
        /// </summary>
        public LifBagWeightCoefficientType LifBagWeightCoefficientType
        {
            get { return _lifBagWeightCoefficientType; }
            set { _lifBagWeightCoefficientType = value; }
        }

        /// <summary>
        /// The raw stored average in WeightUnits units. No rounding happens until it is formatted.
        /// </summary>
        public decimal LifBagAverageWeight
        {
            get { return _lifBagAverageWeight; }
            set { _lifBagAverageWeight = value; }
        }

        /// <summary>
        /// A pounds view of the stored average. The result is not rounded, so full decimal
        /// precision is kept.
        /// </summary>
        public decimal LifBagAverageWeightLbs
        {
            get
            {
                switch (WeightUnits)
                {
                    case WeightUnit.Kgs:
                        // Converts the stored kilogram value to pounds by multiplying by
                        // Constants.LbsToKgsCoefficient; any unit other than Kilogram is taken to
                        // be pounds already, so the stored value comes back unchanged.
                        return _lifBagAverageWeight * Constants.LbsToKgsCoefficient;
                    default:
                        return _lifBagAverageWeight;
                }
            }            
        }

        /// <summary>
        /// A kilograms view of the stored average. For a Kgs flight it returns the stored value
        /// exactly, with no arithmetic.
        /// </summary>
        public decimal LifBagAverageWeightKgs
        {
            get
            {
                switch (WeightUnits)
                {
                    case WeightUnit.Kgs:
                        return _lifBagAverageWeight;
                    default:
                        // Dividing by the same coefficient that LifBagAverageWeightLbs multiplies
                        // by keeps the two properties consistent: a value converted one way and
                        // then back returns the stored number. Any unit other than Kilogram is
                        // treated as pounds here.
                        return _lifBagAverageWeight / Constants.LbsToKgsCoefficient;
                }
            }
        }

        /// <summary>
        /// Builds the note that explains what the planned load figures were based on. Only the
        /// average-weight case inserts numbers, and it reads them from the unit-matched property.
        /// </summary>
        public string FormattedLifCalculationCondition
        {
            get
            {
                switch (LifBagWeightCoefficientType)
                {
                    case LifBagWeightCoefficientType.LifBagAverageWeight:
                        // Shows the average in whichever unit the flight uses, with one decimal
                        // place ("0.0"). For example, 23.456 in kilograms prints as "23.5 kgs".
                        // FormattedWeightUnits must resolve to the same unit as the value chosen
                        // here, or the number and its label disagree.
                        return string.Format("(planned load calculations are based on LIF Bag Average Weight: {0:0.0} {1})", WeightUnits == WeightUnit.Kgs ? LifBagAverageWeightKgs : LifBagAverageWeightLbs, FormattedWeightUnits);
                    case LifBagWeightCoefficientType.ActualBagWeight:
                        // string.Format with no arguments returns the text as is, because it has
                        // no placeholders.
                        return string.Format("(planned load calculations are based on Actual Bag Weights)");
                    case LifBagWeightCoefficientType.BagTypeAverage:
                        // Fixed text with no number and no unit, so WeightUnits does not affect
                        // it.
                        return string.Format("(planned load calculations are based on Bag Type Average Weight)");
                    default:
                        // Any coefficient type without a case of its own yields an empty string,
                        // so the report prints no calculation note rather than a wrong one.
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Stored as an integer with no unit conversion, unlike the LIF bag average.
        /// </summary>
        public int TotalCargoLoad
        {
            get { return _totalCargoLoad; }
            set { _totalCargoLoad = value; }
        }

        /// <summary>
        /// Subtracted from TotalFuelLoad by StartingFuelLoad.
        /// </summary>
        public int UpliftFuelLoad
        {
            get { return _upliftFuelLoad; }
            set { _upliftFuelLoad = value; }
        }
        
        /// <summary>
        /// The shared base for StartingFuelLoad, FuelBurnedWeight and FuelBurnedPercentage.
        /// Changing it moves all three.
        /// </summary>
        public int TotalFuelLoad
        {
            get { return _totalFuelLoad; }
            set { _totalFuelLoad = value; }
        }

        /// <summary>
        /// Subtracted from TotalFuelLoad by FuelBurnedWeight.
        /// </summary>
        public int RemainingFuelLoad
        {
            get { return _remainingFuelLoad; }
            set { _remainingFuelLoad = value; }
        }

        public int StartingFuelLoad
        {
            // Fuel on board before uplift. For example, total 12000 with uplift 8000 gives 4000.
            // The result goes negative if the uplift exceeds the total.
            get { return TotalFuelLoad - UpliftFuelLoad; }
        }

        public decimal FuelBurnedPercentage
        {
            get
            {
                // Guards against division by zero; a zero or negative total reports 0%. The cast
                // to decimal avoids integer division: burned 3000 of 12000 gives 25, not 0.
                if (TotalFuelLoad > 0)
                {
                    // The result is not rounded. Total 3000 with 2000 remaining gives 33.333…;
                    // remaining fuel above the total gives a negative percentage.
                    return ((decimal) FuelBurnedWeight / TotalFuelLoad) * 100;
                }
                else
                {
                    // Returned for any total of zero or below.
                    return decimal.Zero;
                }
            }
        }

        public int FuelBurnedWeight
        {
            // For example, total 12000 with 9000 remaining gives 3000 burned. If the remaining
            // fuel is left at its default of 0, the whole total counts as burned.
            get { return TotalFuelLoad - RemainingFuelLoad; }
        }

        /// <summary>
        /// Flags from here on are stored and returned unchanged. No derived property in this class
        /// reads them.
        /// </summary>
        public bool IsProgressiveFlight
        {
            get { return _isProgressiveFlight; }
            set { _isProgressiveFlight = value; }
        }

        public bool IsMultiSegmentFlight
        {
            get { return _isMultiSegmentFlight; }
            set { _isMultiSegmentFlight = value; }
        }

        /// <summary>
        /// Stored only; the Message text is returned whether this is true or false.
        /// </summary>
        public bool PrintFlightMessageOnBP
        {
            get { return _printFlightMessageOnBP; }
            set { _printFlightMessageOnBP = value; }
        }

        public bool PrintSSRsOnBP
        {
            get { return _printSSRsOnBP; }
            set { _printSSRsOnBP = value; }
        }

        public bool PrintDocsOkForVerifiedPassengersOnBP
        {
            get { return _printDocsOkForVerifiedPassengersOnBP; }
            set { _printDocsOkForVerifiedPassengersOnBP = value; }
        }

        /// <summary>
        /// Stored only; no weight property here checks it.
        /// </summary>
        public bool PrintBagWeightOnBT
        {
            get { return _printBagWeightOnBT; }
            set { _printBagWeightOnBT = value; }
        }

        /// <summary>
        /// OperatedByCarrierName and OperatedByCarrierCode do not check this flag. Printers decide
        /// whether to use them.
        /// </summary>
        public bool PrintOperatedByOnBP
        {
            get { return _printOperatedByOnBP; }
            set { _printOperatedByOnBP = value; }
        }

        /// <summary>
        /// Currency values are stored as text and not used by any property in this class.
        /// </summary>
        public string DefaultCurrencyCode
        {
            get { return _defaultCurrencyCode; }
            set { _defaultCurrencyCode = value; }                    
        }

        public string DefaultCurrencySymbol
        {
            get { return _defaultCurrencySymbol; }
            set { _defaultCurrencySymbol = value; }
        }
        
        /// <summary>
        /// Raw image bytes, null until set, returned without any test-environment substitution.
        /// </summary>
        public byte[] RemoteCheckInImageOnBP
        {
            get { return _remoteCheckInImageOnBP; }
            set { _remoteCheckInImageOnBP = value; }
        }

        /// <summary>
        /// Read by the logo and icon getters. It causes a switch to sample images only when
        /// SystemHelper.IsDevEnvironment is false.
        /// </summary>
        public bool IsTestEnvironment
        {
            get { return _isTestEnvironment; }
            set { _isTestEnvironment = value; }
        }

        /// <summary>
        /// Kept as a plain string, empty by default, and not read by any other member here.
        /// </summary>
        public string BcbpEncryptionCertificate
        {
            get { return _bcbpEncryptionCertificate; }
            set { _bcbpEncryptionCertificate = value; }
        }
        #endregion
    }
}
