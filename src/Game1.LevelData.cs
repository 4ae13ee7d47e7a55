/*
 * Fills the normal-mode level table with hard-coded settings for 70 entries, indices 0 through 69:
 * a number, a difficulty tier, a speed, a radius, a goal orb count, a total orb count and a
 * completed flag. Besides literals, only two values are read at run time. Guide.IsTrialMode
 * decides the completed flag of entries 1 to 3, and the arraySize member supplies the orb counts
 * of many entries. Every field written here is overwritten on each call, so the method resets the
 * table to these defaults. Anything that restores or changes completed flags has to run after it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace Euphorium
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// Normal mode level initialization
        public void NormalModeLevelInit()
        {
            // Writes into existing elements rather than creating them, so normalLevels must
            // already hold at least 70 entries, up to index 69. A shorter collection throws an
            // out-of-range exception partway through, leaving earlier entries set and later ones
            // untouched. If the element type is a class, each entry must also be constructed, or
            // the first field write throws a NullReferenceException. The number field equals the
            // index in every entry below, and nothing here checks that match.
            normalLevels[0].number = 0;
            normalLevels[0].difficulty = 1;
            normalLevels[0].speed = 1.0f;
            normalLevels[0].radius = 6;
            // Every entry with a literal total keeps goalOrbs at or below totalOrbs, 2 of 5 here.
            // Entries whose total is arraySize keep that relation only while arraySize is large
            // enough, as traced further down.
            normalLevels[0].goalOrbs = 2;
            normalLevels[0].totalOrbs = 5;
            // Completed is set true unconditionally here and for entries 20, 40 and 60. Entries 1
            // to 3 are also true, but only in trial mode; every other entry starts false.
            normalLevels[0].completed = true;

            normalLevels[1].number = 1;
            normalLevels[1].difficulty = 1;
            normalLevels[1].speed = 1.0f;
            normalLevels[1].radius = 7;
            normalLevels[1].goalOrbs = 7;
            normalLevels[1].totalOrbs = 36;
            // Guide.IsTrialMode is read here and again for entries 2 and 3, each time at the
            // moment of the call, so a second call of this method picks up the current trial
            // state. In trial mode entries 1 to 3 come out completed, otherwise not completed;
            // their other fields are the same either way.
            if (Guide.IsTrialMode)
            {
                normalLevels[1].completed = true;
            }
            else
            {
                normalLevels[1].completed = false;
            }

            normalLevels[2].number = 2;
            normalLevels[2].difficulty = 1;
            normalLevels[2].speed = 1.0f;
            normalLevels[2].radius = 6;
            normalLevels[2].goalOrbs = 16;
            normalLevels[2].totalOrbs = 78;
            // Same trial-mode branch as entry 1, applied to entry 2.
            if (Guide.IsTrialMode)
            {
                normalLevels[2].completed = true;
            }
            else
            {
                normalLevels[2].completed = false;
            }

            normalLevels[3].number = 3;
            normalLevels[3].difficulty = 1;
            normalLevels[3].speed = 1.0f;
            normalLevels[3].radius = 5;
            normalLevels[3].goalOrbs = 98;
            normalLevels[3].totalOrbs = 150;
            // Same trial-mode branch again, for the last of the three affected entries. Its goal
            // of 98 out of 150 is far above the goals of entries 1 and 2.
            if (Guide.IsTrialMode)
            {
                normalLevels[3].completed = true;
            }
            else
            {
                normalLevels[3].completed = false;
            }

            // From entry 4 on, completed no longer depends on trial mode.
            normalLevels[4].number = 4;
            normalLevels[4].difficulty = 1;
            normalLevels[4].speed = 1.0f;
            normalLevels[4].radius = 6;
            normalLevels[4].goalOrbs = 17;
            normalLevels[4].totalOrbs = 70;
            normalLevels[4].completed = false;

            normalLevels[5].number = 5;
            normalLevels[5].difficulty = 1;
            normalLevels[5].speed = 1.0f;
            normalLevels[5].radius = 6;
            normalLevels[5].goalOrbs = 32;
            normalLevels[5].totalOrbs = 85;
            normalLevels[5].completed = false;
           
            normalLevels[6].number = 6;
            normalLevels[6].difficulty = 1;
            normalLevels[6].speed = 1.0f;
            normalLevels[6].radius = 5;
            normalLevels[6].goalOrbs = 134;
            // totalOrbs takes arraySize rather than a literal here and in many later entries, so
            // changing arraySize changes all of them together. goalOrbs stays a literal, 134 here,
            // and stays no larger than the total only while arraySize is at least 134.
            normalLevels[6].totalOrbs = arraySize;
            normalLevels[6].completed = false;

            normalLevels[7].number = 7;
            // Difficulty does not rise steadily with the index. Entries 7 and 8 are tier 2,
            // entries 9 to 17 drop back to tier 1, 18 is tier 2 and 19 is tier 1 again. Code that
            // needs levels ordered by difficulty cannot rely on array order across these entries.
            normalLevels[7].difficulty = 2;
            normalLevels[7].speed = 1.0f;
            // Radius ranges from 1 to 20 across the table. The top value of 20 appears only in
            // entries 7, 19 and 62.
            normalLevels[7].radius = 20;
            normalLevels[7].goalOrbs = 2;
            normalLevels[7].totalOrbs = 3;
            normalLevels[7].completed = false;
            
            normalLevels[8].number = 8;
            normalLevels[8].difficulty = 2;
            normalLevels[8].speed = 1.2f;
            normalLevels[8].radius = 2;
            normalLevels[8].goalOrbs = 2;
            // Goal 2 against an arraySize total gives the lowest goal share among the arraySize
            // entries so far.
            normalLevels[8].totalOrbs = arraySize;
            normalLevels[8].completed = false;

            normalLevels[9].number = 9;
            normalLevels[9].difficulty = 1;
            // Speed 0.0f appears in entries 9, 11, 19, 34, 47, 50, 56 and 69. The 0f spelling used
            // in 50, 56 and 69 is the same float value.
            normalLevels[9].speed = 0.0f;
            normalLevels[9].radius = 5;
            normalLevels[9].goalOrbs = 29;
            normalLevels[9].totalOrbs = 108;
            normalLevels[9].completed = false;

            normalLevels[10].number = 10;
            normalLevels[10].difficulty = 1;
            normalLevels[10].speed = 1.0f;
            normalLevels[10].radius = 6;
            normalLevels[10].goalOrbs = 25;
            normalLevels[10].totalOrbs = 70;
            normalLevels[10].completed = false;

            normalLevels[11].number = 11;
            normalLevels[11].difficulty = 1;
            normalLevels[11].speed = 0.0f;
            normalLevels[11].radius = 5;
            normalLevels[11].goalOrbs = 112;
            normalLevels[11].totalOrbs = 167;
            normalLevels[11].completed = false;

            normalLevels[12].number = 12;
            normalLevels[12].difficulty = 1;
            // Speeds in the table range from 0 up to 10.0f. The top value is used in entries 29,
            // 41, 52 and 64.
            normalLevels[12].speed = 3.0f;
            normalLevels[12].radius = 3;
            normalLevels[12].goalOrbs = 80;
            normalLevels[12].totalOrbs = 126;
            normalLevels[12].completed = false;

            normalLevels[13].number = 13;
            normalLevels[13].difficulty = 1;
            normalLevels[13].speed = 0.6f;
            normalLevels[13].radius = 5;
            normalLevels[13].goalOrbs = 80;
            normalLevels[13].totalOrbs = 134;
            normalLevels[13].completed = false;

            normalLevels[14].number = 14;
            normalLevels[14].difficulty = 1;
            normalLevels[14].speed = 0.6f;
            normalLevels[14].radius = 6;
            normalLevels[14].goalOrbs = 47;
            normalLevels[14].totalOrbs = 87;
            normalLevels[14].completed = false;

            normalLevels[15].number = 15;
            normalLevels[15].difficulty = 1;
            normalLevels[15].speed = 0.5f;
            normalLevels[15].radius = 7;
            normalLevels[15].goalOrbs = 19;
            normalLevels[15].totalOrbs = 50;
            normalLevels[15].completed = false;
    
            normalLevels[16].number = 16;
            normalLevels[16].difficulty = 1;
            normalLevels[16].speed = 1.0f;
            normalLevels[16].radius = 5;
            normalLevels[16].goalOrbs = 163;
            normalLevels[16].totalOrbs = arraySize;
            normalLevels[16].completed = false;

            normalLevels[17].number = 17;
            normalLevels[17].difficulty = 1;
            normalLevels[17].speed = 1.0f;
            normalLevels[17].radius = 7;
            normalLevels[17].goalOrbs = 8;
            normalLevels[17].totalOrbs = 27;
            normalLevels[17].completed = false;
    
            normalLevels[18].number = 18;
            normalLevels[18].difficulty = 2;
            normalLevels[18].speed = 0.6f;
            normalLevels[18].radius = 6;
            normalLevels[18].goalOrbs = 28;
            normalLevels[18].totalOrbs = 87;
            normalLevels[18].completed = false;

            normalLevels[19].number = 19;
            normalLevels[19].difficulty = 1;
            normalLevels[19].speed = 0.0f;
            normalLevels[19].radius = 20;
            // Goal and total are both arraySize here, so the goal equals the full count whatever
            // arraySize is. Entries 39 and 59 use the same pairing. Entries 29, 35, 66 and 68 also
            // set goal equal to total, but with literals such as 10 of 10 and 69 of 69.
            normalLevels[19].goalOrbs = arraySize;
            normalLevels[19].totalOrbs = arraySize;
            normalLevels[19].completed = false;

            normalLevels[20].number = 20;
            // From this entry on, difficulty never decreases with the index. It runs 2, then 3 for
            // entries 21 to 25, 4 for 26 and 27, 5 for 28 to 41, 6, 7, 8 and 9 in later blocks,
            // and 10 from entry 60 to the end.
            normalLevels[20].difficulty = 2;
            normalLevels[20].speed = 0.6f;
            normalLevels[20].radius = 5;
            normalLevels[20].goalOrbs = 109;
            normalLevels[20].totalOrbs = 147;
            // Second of the four entries set completed regardless of trial mode, at index 20.
            normalLevels[20].completed = true;

            normalLevels[21].number = 21;
            normalLevels[21].difficulty = 3;
            normalLevels[21].speed = 0.6f;
            normalLevels[21].radius = 5;
            normalLevels[21].goalOrbs = 128;
            normalLevels[21].totalOrbs = 165;
            normalLevels[21].completed = false;

            normalLevels[22].number = 22;
            normalLevels[22].difficulty = 3;
            normalLevels[22].speed = 1.2f;
            normalLevels[22].radius = 5;
            normalLevels[22].goalOrbs = 9;
            normalLevels[22].totalOrbs = 40;
            normalLevels[22].completed = false;

            normalLevels[23].number = 23;
            normalLevels[23].difficulty = 3;
            normalLevels[23].speed = 1.4f;
            normalLevels[23].radius = 6;
            normalLevels[23].goalOrbs = 21;
            normalLevels[23].totalOrbs = 50;
            normalLevels[23].completed = false;

            normalLevels[24].number = 24;
            normalLevels[24].difficulty = 3;
            normalLevels[24].speed = 0.6f;
            normalLevels[24].radius = 5;
            normalLevels[24].goalOrbs = 5;
            normalLevels[24].totalOrbs = 17;
            normalLevels[24].completed = false;

            normalLevels[25].number = 25;
            normalLevels[25].difficulty = 3;
            normalLevels[25].speed = 0.6f;
            normalLevels[25].radius = 5;
            normalLevels[25].goalOrbs = 145;
            normalLevels[25].totalOrbs = arraySize;
            normalLevels[25].completed = false;

            normalLevels[26].number = 26;
            normalLevels[26].difficulty = 4;
            normalLevels[26].speed = 0.4f;
            normalLevels[26].radius = 5;
            normalLevels[26].goalOrbs = 153;
            normalLevels[26].totalOrbs = arraySize;
            normalLevels[26].completed = false;

            normalLevels[27].number = 27;
            normalLevels[27].difficulty = 4;
            normalLevels[27].speed = 1.0f;
            // Radius 1 is the smallest value in the table, shared with entries 37, 41, 52 and 64.
            // The total here is the literal 164, not arraySize.
            normalLevels[27].radius = 1;
            normalLevels[27].goalOrbs = 2;
            normalLevels[27].totalOrbs = 164;
            normalLevels[27].completed = false;

            normalLevels[28].number = 28;
            normalLevels[28].difficulty = 5;
            normalLevels[28].speed = 1.0f;
            normalLevels[28].radius = 2;
            normalLevels[28].goalOrbs = 3;
            normalLevels[28].totalOrbs = arraySize;
            normalLevels[28].completed = false;

            normalLevels[29].number = 29;
            normalLevels[29].difficulty = 5;
            // Speed 10.0f with goal and total both 10 is the first of the literal
            // goal-equals-total entries.
            normalLevels[29].speed = 10.0f;
            normalLevels[29].radius = 10;
            normalLevels[29].goalOrbs = 10;
            normalLevels[29].totalOrbs = 10;
            normalLevels[29].completed = false;

            normalLevels[30].number = 30;
            normalLevels[30].difficulty = 5;
            normalLevels[30].speed = 1.0f;
            normalLevels[30].radius = 10;
            normalLevels[30].goalOrbs = 3;
            normalLevels[30].totalOrbs = 5;
            normalLevels[30].completed = false;

            normalLevels[31].number = 31;
            normalLevels[31].difficulty = 5;
            normalLevels[31].speed = 1.0f;
            normalLevels[31].radius = 5;
            normalLevels[31].goalOrbs = 112;
            normalLevels[31].totalOrbs = 146;
            normalLevels[31].completed = false;

            normalLevels[32].number = 32;
            normalLevels[32].difficulty = 5;
            normalLevels[32].speed = 2.6f;
            normalLevels[32].radius = 2;
            normalLevels[32].goalOrbs = 100;
            normalLevels[32].totalOrbs = arraySize;
            normalLevels[32].completed = false;

            normalLevels[33].number = 33;
            normalLevels[33].difficulty = 5;
            normalLevels[33].speed = 0.2f;
            normalLevels[33].radius = 6;
            normalLevels[33].goalOrbs = 23;
            normalLevels[33].totalOrbs = 72;
            normalLevels[33].completed = false;

            normalLevels[34].number = 34;
            normalLevels[34].difficulty = 5;
            normalLevels[34].speed = 0.0f;
            normalLevels[34].radius = 5;
            normalLevels[34].goalOrbs = 97;
            normalLevels[34].totalOrbs = 163;
            normalLevels[34].completed = false;

            normalLevels[35].number = 35;
            normalLevels[35].difficulty = 5;
            normalLevels[35].speed = 2.0f;
            normalLevels[35].radius = 10;
            normalLevels[35].goalOrbs = 2;
            normalLevels[35].totalOrbs = 2;
            normalLevels[35].completed = false;

            normalLevels[36].number = 36;
            normalLevels[36].difficulty = 5;
            normalLevels[36].speed = 2.0f;
            normalLevels[36].radius = 10;
            normalLevels[36].goalOrbs = 4;
            normalLevels[36].totalOrbs = 5;
            normalLevels[36].completed = false;

            normalLevels[37].number = 37;
            normalLevels[37].difficulty = 5;
            normalLevels[37].speed = 1.0f;
            normalLevels[37].radius = 1;
            normalLevels[37].goalOrbs = 5;
            normalLevels[37].totalOrbs = arraySize;
            normalLevels[37].completed = false;

            normalLevels[38].number = 38;
            normalLevels[38].difficulty = 5;
            normalLevels[38].speed = 1.0f;
            normalLevels[38].radius = 2;
            normalLevels[38].goalOrbs = 17;
            normalLevels[38].totalOrbs = arraySize;
            normalLevels[38].completed = false;

            normalLevels[39].number = 39;
            normalLevels[39].difficulty = 5;
            normalLevels[39].speed = 5.0f;
            normalLevels[39].radius = 5;
            normalLevels[39].goalOrbs = arraySize;
            normalLevels[39].totalOrbs = arraySize;
            normalLevels[39].completed = false;

            normalLevels[40].number = 40;
            normalLevels[40].difficulty = 5;
            normalLevels[40].speed = 1.0f;
            normalLevels[40].radius = 4;
            normalLevels[40].goalOrbs = 73;
            normalLevels[40].totalOrbs = 150;
            // Third unconditional completed entry, at index 40, continuing the every-twenty
            // pattern of 0, 20, 40 and 60.
            normalLevels[40].completed = true;

            normalLevels[41].number = 41;
            normalLevels[41].difficulty = 5;
            normalLevels[41].speed = 10.0f;
            normalLevels[41].radius = 1;
            normalLevels[41].goalOrbs = 130;
            normalLevels[41].totalOrbs = 172;
            normalLevels[41].completed = false;

            normalLevels[42].number = 42;
            normalLevels[42].difficulty = 6;
            normalLevels[42].speed = 2.0f;
            normalLevels[42].radius = 2;
            normalLevels[42].goalOrbs = 11;
            normalLevels[42].totalOrbs = 78;
            normalLevels[42].completed = false;

            normalLevels[43].number = 43;
            normalLevels[43].difficulty = 6;
            normalLevels[43].speed = 1.2f;
            normalLevels[43].radius = 6;
            normalLevels[43].goalOrbs = 15;
            normalLevels[43].totalOrbs = 50;
            normalLevels[43].completed = false;

            normalLevels[44].number = 44;
            normalLevels[44].difficulty = 6;
            normalLevels[44].speed = 0.8f;
            normalLevels[44].radius = 3;
            normalLevels[44].goalOrbs = 17;
            normalLevels[44].totalOrbs = 121;
            normalLevels[44].completed = false;

            normalLevels[45].number = 45;
            normalLevels[45].difficulty = 7;
            normalLevels[45].speed = 1.6f;
            normalLevels[45].radius = 2;
            normalLevels[45].goalOrbs = 7;
            normalLevels[45].totalOrbs = 91;
            normalLevels[45].completed = false;

            normalLevels[46].number = 46;
            normalLevels[46].difficulty = 7;
            normalLevels[46].speed = 0.2f;
            normalLevels[46].radius = 6;
            // Goal 172 against an arraySize total is one of the highest goals in the table. It
            // needs arraySize of at least 172 to stay within the total.
            normalLevels[46].goalOrbs = 172;
            normalLevels[46].totalOrbs = arraySize;
            normalLevels[46].completed = false;

            normalLevels[47].number = 47;
            normalLevels[47].difficulty = 8;
            normalLevels[47].speed = 0.0f;
            normalLevels[47].radius = 5;
            normalLevels[47].goalOrbs = 124;
            normalLevels[47].totalOrbs = arraySize;
            normalLevels[47].completed = false;

            normalLevels[48].number = 48;
            normalLevels[48].difficulty = 8;
            normalLevels[48].speed = 1.0f;
            normalLevels[48].radius = 6;
            normalLevels[48].goalOrbs = 171;
            normalLevels[48].totalOrbs = arraySize;
            normalLevels[48].completed = false;

            normalLevels[49].number = 49;
            normalLevels[49].difficulty = 9;
            normalLevels[49].speed = 1.0f;
            normalLevels[49].radius = 7;
            normalLevels[49].goalOrbs = 8;
            normalLevels[49].totalOrbs = 20;
            normalLevels[49].completed = false;

            normalLevels[50].number = 50;
            normalLevels[50].difficulty = 9;
            normalLevels[50].speed = 0f;
            normalLevels[50].radius = 5;
            normalLevels[50].goalOrbs = 159;
            normalLevels[50].totalOrbs = arraySize;
            normalLevels[50].completed = false;

            normalLevels[51].number = 51;
            normalLevels[51].difficulty = 9;
            normalLevels[51].speed = 5.0f;
            normalLevels[51].radius = 2;
            normalLevels[51].goalOrbs = 151;
            normalLevels[51].totalOrbs = arraySize;
            normalLevels[51].completed = false;

            normalLevels[52].number = 52;
            normalLevels[52].difficulty = 9;
            normalLevels[52].speed = 10.0f;
            normalLevels[52].radius = 1;
            normalLevels[52].goalOrbs = 151;
            normalLevels[52].totalOrbs = arraySize;
            normalLevels[52].completed = false;

            normalLevels[53].number = 53;
            normalLevels[53].difficulty = 9;
            normalLevels[53].speed = 1.0f;
            normalLevels[53].radius = 10;
            normalLevels[53].goalOrbs = 4;
            normalLevels[53].totalOrbs = 5;
            normalLevels[53].completed = false;

            normalLevels[54].number = 54;
            normalLevels[54].difficulty = 9;
            normalLevels[54].speed = 0.6f;
            normalLevels[54].radius = 3;
            normalLevels[54].goalOrbs = 16;
            normalLevels[54].totalOrbs = 124;
            normalLevels[54].completed = false;

            normalLevels[55].number = 55;
            normalLevels[55].difficulty = 9;
            normalLevels[55].speed = 5.0f;
            normalLevels[55].radius = 5;
            normalLevels[55].goalOrbs = 98;
            normalLevels[55].totalOrbs = 102;
            normalLevels[55].completed = false;

            normalLevels[56].number = 56;
            normalLevels[56].difficulty = 9;
            normalLevels[56].speed = 0f;
            normalLevels[56].radius = 3;
            // Goal 20 against an arraySize total is a small share of the full count, unlike the
            // neighbouring arraySize entries with goals in the 150s and up.
            normalLevels[56].goalOrbs = 20;
            normalLevels[56].totalOrbs = arraySize; // 175
            normalLevels[56].completed = false;

            normalLevels[57].number = 57;
            normalLevels[57].difficulty = 9;
            normalLevels[57].speed = 1.0f;
            normalLevels[57].radius = 5;
            normalLevels[57].goalOrbs = 159;
            normalLevels[57].totalOrbs = 164;
            normalLevels[57].completed = false;

            normalLevels[58].number = 58;
            normalLevels[58].difficulty = 9;
            normalLevels[58].speed = 3.2f;
            normalLevels[58].radius = 4;
            normalLevels[58].goalOrbs = 53;
            normalLevels[58].totalOrbs = 80;
            normalLevels[58].completed = false;

            normalLevels[59].number = 59;
            normalLevels[59].difficulty = 9;
            normalLevels[59].speed = 1.2f;
            normalLevels[59].radius = 6;
            // Last of the three entries with both goal and total set to arraySize, after 19 and
            // 39.
            normalLevels[59].goalOrbs = arraySize;
            normalLevels[59].totalOrbs = arraySize;
            normalLevels[59].completed = false;

            normalLevels[60].number = 60;
            normalLevels[60].difficulty = 10;
            normalLevels[60].speed = 0.6f;
            normalLevels[60].radius = 11;
            // Goal 0 appears only in this entry, the smallest goal in the table, paired with a
            // literal total of 100. Like 0, 20 and 40, this entry is set completed
            // unconditionally.
            normalLevels[60].goalOrbs = 0;
            normalLevels[60].totalOrbs = 100;
            normalLevels[60].completed = true;

            normalLevels[61].number = 61;
            normalLevels[61].difficulty = 10;
            normalLevels[61].speed = 1.2f;
            normalLevels[61].radius = 6;
            normalLevels[61].goalOrbs = 171;
            normalLevels[61].totalOrbs = arraySize;
            normalLevels[61].completed = false;

            normalLevels[62].number = 62;
            normalLevels[62].difficulty = 10;
            normalLevels[62].speed = 1.0f;
            normalLevels[62].radius = 20;
            normalLevels[62].goalOrbs = 2;
            normalLevels[62].totalOrbs = 10;
            normalLevels[62].completed = false;

            normalLevels[63].number = 63;
            normalLevels[63].difficulty = 10;
            normalLevels[63].speed = 1.0f;
            normalLevels[63].radius = 2;
            normalLevels[63].goalOrbs = 8;
            normalLevels[63].totalOrbs = arraySize;
            normalLevels[63].completed = false;

            normalLevels[64].number = 64;
            normalLevels[64].difficulty = 10;
            normalLevels[64].speed = 10.0f;
            normalLevels[64].radius = 1;
            // Goal 1 appears only here, against an arraySize total, at the top speed of 10.0f and
            // the smallest radius of 1.
            normalLevels[64].goalOrbs = 1;
            normalLevels[64].totalOrbs = arraySize; // 175
            normalLevels[64].completed = false;

            normalLevels[65].number = 65;
            normalLevels[65].difficulty = 10;
            normalLevels[65].speed = 1.2f;
            normalLevels[65].radius = 6;
            normalLevels[65].goalOrbs = 6;
            normalLevels[65].totalOrbs = 66;
            normalLevels[65].completed = false;

            normalLevels[66].number = 66;
            normalLevels[66].difficulty = 10;
            normalLevels[66].speed = 6.0f;
            normalLevels[66].radius = 8;
            normalLevels[66].goalOrbs = 6;
            normalLevels[66].totalOrbs = 6;
            normalLevels[66].completed = false;

            normalLevels[67].number = 67;
            normalLevels[67].difficulty = 10;
            normalLevels[67].speed = 1.0f;
            normalLevels[67].radius = 7;
            // 174 is the largest literal goal and is used here and in entry 69, both against
            // arraySize totals. Together they set the floor: arraySize must be at least 174 for
            // every goal in the table to stay at or below its total.
            normalLevels[67].goalOrbs = 174;
            normalLevels[67].totalOrbs = arraySize;
            normalLevels[67].completed = false;

            normalLevels[68].number = 68;
            normalLevels[68].difficulty = 10;
            normalLevels[68].speed = 5.0f;
            normalLevels[68].radius = 6;
            normalLevels[68].goalOrbs = 69;
            normalLevels[68].totalOrbs = 69;
            normalLevels[68].completed = false;

            normalLevels[69].number = 69;
            normalLevels[69].difficulty = 10;
            normalLevels[69].speed = 0f;
            normalLevels[69].radius = 6;
            normalLevels[69].goalOrbs = 174;
            normalLevels[69].totalOrbs = arraySize;
            // Last entry written; it fills index 69, the highest slot the collection must provide.
            normalLevels[69].completed = false;
        }
    }
}
