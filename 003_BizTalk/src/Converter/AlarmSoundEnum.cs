/*
 * The ten alarm sound settings, numbered 1 to 10.
 */
using System;

namespace BizTalk.Converter
{
  public enum AlarmSoundEnum
  {
    /// <summary>
    /// Starting at 1 leaves 0, the enum's default value, with no member.
    /// </summary>
    Setting_Alarm_Sound_1 = 1,
    Setting_Alarm_Sound_2,
    Setting_Alarm_Sound_3,
    Setting_Alarm_Sound_4,
    Setting_Alarm_Sound_5,
    Setting_Alarm_Sound_6,
    Setting_Alarm_Sound_7,
    Setting_Alarm_Sound_8,
    Setting_Alarm_Sound_9,
    Setting_Alarm_Sound_10
  }
}
