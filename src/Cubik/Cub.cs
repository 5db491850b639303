/*
 * Models a cube as six 3×3 integer grids and solves it layer by layer through public stage methods
 * that each loop until their own finish check passes. TurnPoCh is the only method that rewrites
 * the grids. Counter-clockwise turns and the multi-move sequences (Pif_paf1, Pif_paf2, flip_flop)
 * are built from it, and every recorded move adds to Count_turn and Data. Krest_White is the only
 * stage that resets the move count and captures Time_start, and every stage gives up and returns
 * false once the whole-second timer differs from that value, so Krest_White has to run before the
 * others. Each later stage checks slots that earlier stages fill, and the region names number them
 * 1 to 6.
 */
using System;
using System.Collections.Generic;

namespace Cubik
{
    /// <summary>
    /// Holds the cube state, the move log and all solving stages; a new instance starts solved.
    /// </summary>
    class Cub
    {
        //DATA
        #region data
        private const bool Data_save = true;
        private const bool Log_save = false;
        private const bool Log_developer = false;
        private const bool Count_null = false;
        /// <summary>
        /// Whole-second string captured by Krest_White; every stage compares the current timer
        /// string against it to decide when to stop.
        /// </summary>
        private string Time_start;
        /// <summary>
        /// Reference instant for Get_Time_now, set at the start of Krest_White.
        /// </summary>
        private DateTime Time_begin;
        /// <summary>
        /// Number of recorded moves: each logged clockwise turn and each counter-clockwise turn
        /// adds one, no matter how many quarter turns it takes internally.
        /// </summary>
        int Count_turn;
        /// <summary>
        /// These six values serve both as face indices into storona and as sticker values, so a
        /// face is solved when every cell equals its own index.
        /// </summary>
        private const int W = 0;
        private const int G = 1;
        private const int R = 2;
        private const int B = 3;
        private const int O = 4;
        private const int Y = 5;
        #endregion
        /// <summary>
        /// Move log, one entry per recorded move: the face letter followed by "по" for clockwise or
        /// "пр" for counter-clockwise.
        /// </summary>
        public List<string> Data = new List<string>();
        string writePath = @"C:\Users\fendavex\Documents\Cub\ConsoleApp1\ConsoleApp1\LOG.txt";
        /// <summary>
        /// Six faces indexed by the colour constants, each a [row, column] grid; the turn methods
        /// fix which rows and columns of neighbouring faces touch each other.
        /// </summary>
        public int[][,] storona = new int[6][,];
        //MAIN
        #region main
        public Cub()
        {
            // Fills every face with its own index, so the cube starts in the solved state.
            Create();
        }
        public int count()
        {
            // Returns the moves recorded since the last Krest_White reset, including any made by
            // Randomaizer before it.
            return Count_turn;
        }
        #region base
        /// <summary>
        /// Checks only sticker counts: every cell must hold a value from 0 to 5 and each value must
        /// appear exactly nine times across the 54 cells; the arrangement itself is not checked.
        /// </summary>
        public bool proverka_vvoda()
        {
            int[] word = new int[6];
            for (int i = 0; i < 6; ++i)
                word[i] = 0;
            for (int i = 0; i < 6; i++)
                for (int n = 0; n < 3; n++)
                    for (int k = 0; k < 3; k++)
                        switch (storona[i][n, k])
                        {
                            case W: word[W]++; break;
                            case G: word[G]++; break;
                            case R: word[R]++; break;
                            case B: word[B]++; break;
                            case O: word[O]++; break;
                            case Y: word[Y]++; break;
                            // A value outside 0..5 ends the check at once.
                            default: return false;
                        }
            // Example: two cells swapped between W and G keep every count at 9 and pass, while a
            // single G overwritten with W gives counts of 10 and 8 and fails.
            for (int i = 0; i < 6; ++i)
                if (word[i] != 9)
                    return false;
            return true;
        }
        /// <summary>
        /// Allocates each face's grid and sets every cell to the face index, giving the solved
        /// layout that Cub_is_finish tests for.
        /// </summary>
        void Create()
		{
            for (int i = 0; i < 6; i++)
            {
                this.storona[i] = new int[3, 3];
                for (int y = 0; y < 3; y++)
                    for (int i2 = 0; i2 < 3; i2++)
                        this.storona[i][y, i2] = i;
            }
        }
        #endregion
        #region debug
        void LOG(string text, bool line = true)
        {
        }
        //Для дебаготи
        public void Print(bool config = true)
        {
            // With config true (the default) every cell is skipped by continue and nothing is
            // written; only Print(false) writes the 54 values in face, row, column order.
            for (int i = 0; i < 6; i++)
                for (int y = 0; y < 3; y++)
                    for (int i2 = 0; i2 < 3; i2++)
                    {
                        if (config == true)
                            continue;
                        Console.Write("[" + this.storona[i][y, i2] + "]");
                    }
        }
        #endregion
        #endregion
        #region turn
        //Поворот по часовой стрелке
        public void TurnPoCh(int st, bool flag_log = true, bool log = false)
        {
            // Maps the face index to its letter for the log; an index outside 0..5 keeps '.', and
            // the storona access further down then throws because the array has only six faces.
            Char letter = '.';
            switch (st)
            {
                case W: letter = 'W'; break;
                case G: letter = 'G'; break;
                case R: letter = 'R'; break;
                case B: letter = 'B'; break;
                case O: letter = 'O'; break;
                case Y: letter = 'Y'; break;
            }
            // Only turns with flag_log true are counted and logged; TurnPrCh passes false for its
            // three internal quarter turns so that they are recorded once as a single
            // counter-clockwise move.
            if (flag_log == true)
            {
                Count_turn++;
                LOG((Count_turn) + ".\t" + letter + "\tпо часовой", true);
                Data.Add(letter + "по");
            }
            // Rotates the face itself clockwise by cycling its four edge cells and then its four
            // corner cells: in row/column terms new[r, c] = old[2 - c, r], so the value at [2, 1]
            // moves to [1, 0] and the value at [2, 0] moves to [0, 0].
            int swap = storona[st][1, 0];
            storona[st][1, 0] = storona[st][2, 1];
            storona[st][2, 1] = storona[st][1, 2];
            storona[st][1, 2] = storona[st][0, 1];
            storona[st][0, 1] = swap;
            swap = storona[st][0, 0];
            storona[st][0, 0] = storona[st][2, 0];
            storona[st][2, 0] = storona[st][2, 2];
            storona[st][2, 2] = storona[st][0, 2];
            storona[st][0, 2] = swap;
            // Turning W cycles row 0 of the four side faces: G takes O's row, O takes B's, B takes
            // R's and R takes the saved G row.
            if (st == W)
            {
                int x = storona[G][0, 0];
                int y = storona[G][0, 1];
                int z = storona[G][0, 2];
                storona[G][0, 0] = storona[O][0, 0];
                storona[G][0, 1] = storona[O][0, 1];
                storona[G][0, 2] = storona[O][0, 2];
                storona[O][0, 0] = storona[B][0, 0];
                storona[O][0, 1] = storona[B][0, 1];
                storona[O][0, 2] = storona[B][0, 2];
                storona[B][0, 0] = storona[R][0, 0];
                storona[B][0, 1] = storona[R][0, 1];
                storona[B][0, 2] = storona[R][0, 2];
                storona[R][0, 0] = x;
                storona[R][0, 1] = y;
                storona[R][0, 2] = z;
            }
            // Turning G moves row 2 of W into column 0 of O, O's column into row 0 of Y, Y's row
            // into column 2 of R and R's column into row 2 of W; the index order reverses on some
            // steps so that stickers keep their physical order around the cube.
            if (st == G)
            {
                int x = storona[W][2, 0];
                int y = storona[W][2, 1];
                int z = storona[W][2, 2];
                storona[W][2, 0] = storona[R][2, 2];
                storona[W][2, 1] = storona[R][1, 2];
                storona[W][2, 2] = storona[R][0, 2];
                storona[R][2, 2] = storona[Y][0, 2];
                storona[R][1, 2] = storona[Y][0, 1];
                storona[R][0, 2] = storona[Y][0, 0];
                storona[Y][0, 2] = storona[O][0, 0];
                storona[Y][0, 1] = storona[O][1, 0];
                storona[Y][0, 0] = storona[O][2, 0];
                storona[O][0, 0] = x;
                storona[O][1, 0] = y;
                storona[O][2, 0] = z;
            }
            // Turning R cycles column 0 of W, column 0 of G, column 0 of Y and column 2 of B; the
            // B and Y steps reverse the row order.
            if (st == R)
            {
                int x = storona[W][0, 0];
                int y = storona[W][1, 0];
                int z = storona[W][2, 0];
                storona[W][0, 0] = storona[B][2, 2];
                storona[W][1, 0] = storona[B][1, 2];
                storona[W][2, 0] = storona[B][0, 2];
                storona[B][2, 2] = storona[Y][0, 0];
                storona[B][1, 2] = storona[Y][1, 0];
                storona[B][0, 2] = storona[Y][2, 0];
                storona[Y][2, 0] = storona[G][2, 0];
                storona[Y][1, 0] = storona[G][1, 0];
                storona[Y][0, 0] = storona[G][0, 0];
                storona[G][0, 0] = x;
                storona[G][1, 0] = y;
                storona[G][2, 0] = z;
            }
            // Turning B cycles row 0 of W, column 2 of O, row 2 of Y and column 0 of R, holding
            // W's row in x, y, z from its right end first.
            if (st == B)
            {
                int x = storona[W][0, 2];
                int y = storona[W][0, 1];
                int z = storona[W][0, 0];
                storona[W][0, 2] = storona[O][2, 2];
                storona[W][0, 1] = storona[O][1, 2];
                storona[W][0, 0] = storona[O][0, 2];
                storona[O][2, 2] = storona[Y][2, 0];
                storona[O][1, 2] = storona[Y][2, 1];
                storona[O][0, 2] = storona[Y][2, 2];
                storona[Y][2, 0] = storona[R][0, 0];
                storona[Y][2, 1] = storona[R][1, 0];
                storona[Y][2, 2] = storona[R][2, 0];
                storona[R][0, 0] = x;
                storona[R][1, 0] = y;
                storona[R][2, 0] = z;

            }
            // Turning O cycles column 2 of W, column 2 of G, column 2 of Y and column 0 of B,
            // reversing order on the steps through B.
            if (st == O)
            {
                int x = storona[W][0, 2];
                int y = storona[W][1, 2];
                int z = storona[W][2, 2];
                storona[W][0, 2] = storona[G][0, 2];
                storona[W][1, 2] = storona[G][1, 2];
                storona[W][2, 2] = storona[G][2, 2];
                storona[G][0, 2] = storona[Y][0, 2];
                storona[G][1, 2] = storona[Y][1, 2];
                storona[G][2, 2] = storona[Y][2, 2];
                storona[Y][0, 2] = storona[B][2, 0];
                storona[Y][1, 2] = storona[B][1, 0];
                storona[Y][2, 2] = storona[B][0, 0];
                storona[B][2, 0] = x;
                storona[B][1, 0] = y;
                storona[B][0, 0] = z;

            }
            // Turning Y cycles row 2 of the side faces, so bottom stickers travel G to O to B to R
            // and back to G; the Two_line cases rely on this direction when they pick TurnPoCh or
            // TurnPrCh to bring an edge under the front face.
            if (st == Y)
            {
                int x = storona[G][2, 2];
                int y = storona[G][2, 1];
                int z = storona[G][2, 0];
                storona[G][2, 2] = storona[R][2, 2];
                storona[G][2, 1] = storona[R][2, 1];
                storona[G][2, 0] = storona[R][2, 0];
                storona[R][2, 2] = storona[B][2, 2];
                storona[R][2, 1] = storona[B][2, 1];
                storona[R][2, 0] = storona[B][2, 0];
                storona[B][2, 2] = storona[O][2, 2];
                storona[B][2, 1] = storona[O][2, 1];
                storona[B][2, 0] = storona[O][2, 0];
                storona[O][2, 2] = x;
                storona[O][2, 1] = y;
                storona[O][2, 0] = z;

            }
        }
        //Поворот против часовой стрелки
        public void TurnPrCh(int st, bool log = false)
        {
            // Same letter mapping as in TurnPoCh, used only for the log entry.
            Char letter = '.';
            switch (st)
            {
                case W: letter = 'W'; break;
                case G: letter = 'G'; break;
                case R: letter = 'R'; break;
                case B: letter = 'B'; break;
                case O: letter = 'O'; break;
                case Y: letter = 'Y'; break;
            }
            // Counted and logged here once, before the three unlogged quarter turns.
            Count_turn++;
            Data.Add(letter + "пр");
            LOG((Count_turn) + ".\t" + letter + "\tпротив часовой", true);
            // Three clockwise quarter turns give one counter-clockwise turn.
            TurnPoCh(st, false);
            TurnPoCh(st, false);
            TurnPoCh(st, false);
        }
        #endregion
        #region text
        //Finish
        #region is_finish
        bool Krest_is_finish(int st)
        {
            // True when the four edge cells of face st ([1, 0], [0, 1], [2, 1], [1, 2]) all hold
            // st; used for the white cross and the yellow cross, and the side stickers of those
            // edges are not checked.
            if (storona[st][1, 0] == st && storona[st][0, 1] == st && storona[st][2, 1] == st && storona[st][1, 2] == st)
                return true;
            return false;

        }
        //Таймер: целые секунды с начала сборки, сборка сдаётся через секунду
        public string Get_Time_now()
        {
            // The cast truncates, so the value reads "0" for the first second after Time_begin and
            // "1" from then until two seconds; comparing it with Time_start therefore detects the
            // first whole-second change.
            return ((int)(DateTime.Now - Time_begin).TotalSeconds).ToString();
        }
        //Быстрая рандомиция
        public void Randomaizer(int count)
        {
            // The second generator is seeded from the first; each iteration picks a face 0..5 and
            // a direction, and every move is logged and counted, so count moves end up in Data and
            // Count_turn. A count of zero or less makes no moves.
            Random randStr = new Random();
            Random random = new Random(randStr.Next());
            for (int i = 0; i < count; i++)
            {
                int RANDOM_STORONA = randStr.Next(0, 6);
                int OUT_RANDOMIZE = random.Next(0, 2);
                if (OUT_RANDOMIZE == 0)
                    TurnPoCh(RANDOM_STORONA);
                else
                    TurnPrCh(RANDOM_STORONA);
            }
        }
        bool Side_first_is_finish()
        {
            // The white cross is placed when all four white edge cells hold W and each side face's
            // top-middle cell [0, 1] holds that face's own colour.
            if (storona[R][0, 1] == R && storona[B][0, 1] == B && storona[G][0, 1] == G && storona[O][0, 1] == O && storona[W][1, 0] == W && storona[W][0, 1] == W && storona[W][1, 2] == W && storona[W][2, 1] == W)
                return true;
            return false;
        }
        #endregion
        //Поворот от и до
        #region flip_flop
        void Pif_paf_Side_first(int x, int y)
        {
            // Applies the five-move sequence x, y, x', y', x.
            TurnPoCh(x, true, true);
            TurnPoCh(y, true, true);
            TurnPrCh(x, true);
            TurnPrCh(y, true);
            TurnPoCh(x, true, true);
        }
        #endregion
        #region 1_line(krest_white) + fullcross
        //Для сборки программы
        public bool Krest_White()
        {
            // Resets the timer and move counter for the whole solve, so Time_start is "0" and the
            // later stages stop once one whole second has passed since this call.
            Time_begin = DateTime.Now;
            Time_start = Get_Time_now();
            Count_turn = 0;
            while (!Krest_is_finish(W))
            {
                if (Time_start != Get_Time_now())
                    return false;
                // storona1 is the side face next to the missing white edge slot, storona2 the face
                // opposite it, and storona3 and storona4 the faces on either side; the fixed y/x
                // pairs name edge cells of those side faces.
                int storona1, storona2, storona3, storona4;
                int y1_2 = 1;
                int x1_2 = 2;
                int y1_3 = 1;
                int x1_3 = 0;
                int y2_2 = 2;
                int x2_2 = 1;
                int y2_3 = 0;
                int x2_3 = 1;
                int storona1_y1_1, storona1_x1_1, storona1_y2_1, storona1_x2_1;
                int storona1_y3_1, storona1_x3_1, storona1_y4_1, storona1_x4_1;
                // The first white edge cell still not white picks the slot; for example W[1, 0]
                // lies next to R, since turning R cycles W's column 0, so storona1 becomes R.
                if (storona[W][1, 0] != W)
                {
                    storona1 = R;
                    storona2 = O;
                    storona3 = G;
                    storona4 = B;
                    storona1_y1_1 = 1;
                    storona1_x1_1 = 0;
                    storona1_y2_1 = 2;
                    storona1_x2_1 = 1;
                    storona1_y3_1 = 1;
                    storona1_x3_1 = 2;
                    // The storona1_y/x pairs name the Y face cells that sit under storona1 and the
                    // other side faces, used when the white sticker lies on the bottom.
                    storona1_y4_1 = 0;
                    storona1_x4_1 = 1;
                }
                else if (storona[W][0, 1] != W)
                {
                    storona1 = B;
                    storona2 = G;
                    storona3 = R;
                    storona4 = O;
                    storona1_y1_1 = 2;
                    storona1_x1_1 = 1;
                    storona1_y2_1 = 1;
                    storona1_x2_1 = 2;
                    storona1_y3_1 = 0;
                    storona1_x3_1 = 1;
                    storona1_y4_1 = 1;
                    storona1_x4_1 = 0;
                }
                else if (storona[W][1, 2] != W)
                {
                    storona1 = O;
                    storona2 = R;
                    storona3 = B;
                    storona4 = G;
                    storona1_y1_1 = 1;
                    storona1_x1_1 = 2;
                    storona1_y2_1 = 0;
                    storona1_x2_1 = 1;
                    storona1_y3_1 = 1;
                    storona1_x3_1 = 0;
                    storona1_y4_1 = 2;
                    storona1_x4_1 = 1;
                }
                else if (storona[W][2, 1] != W)
                {
                    storona1 = G;
                    storona2 = B;
                    storona3 = O;
                    storona4 = R;
                    storona1_y1_1 = 0;
                    storona1_x1_1 = 1;
                    storona1_y2_1 = 1;
                    storona1_x2_1 = 0;
                    storona1_y3_1 = 2;
                    storona1_x3_1 = 1;
                    storona1_y4_1 = 1;
                    storona1_x4_1 = 2;
                }
                else
                { 
                    break;
                }
                // The branches are tried in order and each applies the moves that bring a white
                // sticker found at that cell into the chosen W slot, or one step closer to it; the
                // loop then re-checks from the top.
                if (storona[storona3][y1_3, x1_3] == W)
                    TurnPrCh(storona1);
                else if (storona[storona4][y1_2, x1_2] == W)
                    TurnPoCh(storona1);
                else if (storona[Y][storona1_y1_1, storona1_x1_1] == W)
                {
                    TurnPoCh(storona1);
                    TurnPoCh(storona1);
                }
                else if (storona[storona3][y2_3, x2_3] == W)
                {
                    TurnPrCh(storona3);
                    TurnPrCh(storona1);
                }
                else if (storona[storona4][y2_3, x2_3] == W)
                {
                    TurnPoCh(storona4);
                    TurnPoCh(storona1);
                }
                else if (storona[storona1][y1_3, x1_3] == W)
                {
                    TurnPoCh(W);
                    TurnPrCh(storona4);
                }
                else if (storona[storona1][y1_2, x1_2] == W)
                {
                    TurnPrCh(W);
                    TurnPoCh(storona3);
                }
                else if (storona[storona2][y1_3, x1_3] == W)
                {
                    TurnPrCh(W);
                    TurnPrCh(storona3);
                }

                else if (storona[storona2][y1_2, x1_2] == W)
                {
                    TurnPoCh(W);
                    TurnPoCh(storona4);
                }
                else if (storona[Y][storona1_y2_1, storona1_x2_1] == W)
                {
                    TurnPoCh(Y);
                    TurnPoCh(storona1);
                    TurnPoCh(storona1);
                }
                else if (storona[Y][storona1_y4_1, storona1_x4_1] == W)
                {
                    TurnPrCh(Y);
                    TurnPoCh(storona1);
                    TurnPoCh(storona1);
                }
                else if (storona[storona2][y2_3, x2_3] == W)
                {
                    TurnPrCh(storona2);
                    TurnPrCh(W);
                    TurnPrCh(storona3);
                }
                else if (storona[storona1][y2_3, x2_3] == W)
                {
                    TurnPrCh(storona1);
                    TurnPoCh(W);
                    TurnPrCh(storona4);
                }
                else if (storona[storona1][y2_2, x2_2] == W)
                {
                    TurnPoCh(storona1);
                    TurnPoCh(W);
                    TurnPrCh(storona4);
                }
                else if (storona[storona3][y1_2, x1_2] == W)
                {
                    TurnPoCh(W);
                    TurnPoCh(W);
                    TurnPoCh(storona2);
                }

                else if (storona[storona4][y1_3, x1_3] == W)
                {
                    TurnPoCh(W);
                    TurnPoCh(W);
                    TurnPrCh(storona2);
                }
                else if (storona[Y][storona1_y3_1, storona1_x3_1] == W)
                {
                    TurnPoCh(Y);
                    TurnPoCh(Y);
                    TurnPoCh(storona1);
                    TurnPoCh(storona1);
                }
                else if (storona[storona3][y2_2, x2_2] == W)
                {
                    TurnPrCh(W);
                    TurnPoCh(storona3);
                    TurnPoCh(W);
                    TurnPrCh(storona1);
                }
                else if (storona[storona2][y2_2, x2_2] == W)
                {
                    TurnPoCh(W);
                    TurnPoCh(W);
                    TurnPoCh(storona2);
                    TurnPoCh(W);
                    TurnPrCh(storona3);
                }
                else if (storona[storona4][y2_2, x2_2] == W)
                {
                    TurnPoCh(W);
                    TurnPoCh(W);
                    TurnPoCh(storona4);
                    TurnPoCh(W);
                    TurnPrCh(storona2);
                }
                else
                {
                    // A state where no white edge sticker is found at any tested cell ends the
                    // stage with false instead of looping without progress.
                    return false;
                }

            }

            return true;
        }
        #endregion
        #region///2_line(side_first)///
        /// <summary>
        /// Rotates W until each side face's top edge matches its centre, or fixes edges placed in
        /// the wrong order using Pif_paf1 on a side face and W, then turns that face once more.
        /// </summary>
        public bool Side_first()
        {
            while (!Side_first_is_finish())
            {
                if (Time_start != Get_Time_now())
                    return false;
                // When all four top edges are shifted by the same amount, one W turn realigns them
                // all; the three patterns cover shifts of one step either way and a half turn.
                if (storona[G][0, 1] == O  && storona[O][0, 1] == B && storona[B][0, 1] == R && storona[R][0, 1] == G)
                {
                    TurnPrCh(W);
                    continue;
                }
                if (storona[G][0, 1] == R && storona[O][0, 1] == G && storona[B][0, 1] == O && storona[R][0, 1] == B)
                {
                    TurnPoCh(W);
                    continue;
                }
                if (storona[G][0, 1] == B && storona[O][0, 1] == R && storona[B][0, 1] == G && storona[R][0, 1] == O)
                {
                    TurnPoCh(W);
                    TurnPoCh(W);
                    continue;

                }
                else
                {
                    if (Time_start != Get_Time_now())
                        return false;
                    // br and pn address the top-middle cell [0, 1] of a side face; the first
                    // matching pair of already-correct faces picks the face y whose sequence moves
                    // the edges, and the x, z and v values that go with it are assigned as well.
                    int x, y, z, v;
                    int br = 0;
                    int pn = 1;
                    if (storona[O][br, pn] == O && storona[G][br, pn] == G)
                    {
                        x = G;
                        z = O;
                        y = B;
                        v = R;
                    }
                    else if (storona[G][br, pn] == G && storona[R][br, pn] == R)
                    {
                        x = R;
                        z = G;
                        y = O;
                        v = B;
                    }
                    else if (storona[R][br, pn] == R && storona[B][br, pn] == B)
                    {
                        x = B;
                        z = R;
                        y = G;
                        v = O;
                    }
                    else if (storona[B][br, pn] == B && storona[O][br, pn] == O)
                    {
                        x = O;
                        z = B;
                        y = R;
                        v = G;
                    }
                    else if (storona[R][br, pn] == R && storona[O][br, pn] == O)
                    {
                        x = B;
                        z = R;
                        y = G;
                        v = O;
                    }
                    else if (storona[B][br, pn] == B && storona[G][br, pn] == G)
                    {
                        x = R;
                        z = G;
                        y = O;
                        v = B;
                    }
                    else
                    {
                        // Fewer than two correct top edges: W is turned so that another alignment
                        // can be tested.
                        TurnPoCh(W);
                        continue;
                    }
                    // Pif_paf1(y, W) followed by another y turn: y, W, y', W', y.
                    Pif_paf1(y, W);
                    TurnPoCh(y);
                }
            }
return true;
        }
        #endregion
        #region ///3_line(WHITE_SIDE)///
        //Сложный и продолжительный
        public bool White_side()
        {
            // Places the four white corners: each pass picks the first unsolved corner slot and
            // then loops inside until that corner holds W on the white face and the matching
            // colours on its two side faces.
            while (!White_is_finish()) 
            {
                if (Time_start != Get_Time_now())
                    return false;
                int storona_1, storona_2, storona_3, storona_4, y, z;
                int yel2_v1 = 0;
                int yel2_n1 = 0;
                int yel2_v1_4 = 0;
                int yel2_n1_4 = 2;
                int yel2_v1_3 = 2;
                int yel2_n1_3 = 0;
                int yel2_v1_2 = 2;
                int yel2_n1_2 = 2;
                int block_1, block_2;
                int block_5_1, block_5_2, block_5_3, block_5_4;
                int block_2_1, block_2_2, block_2_3, block_2_4, block_2_5, block_2_6, block_2_7, block_2_8;
                // The corner slot is chosen by its W cell and its two side cells; here W[0, 0]
                // with R[0, 0] and B[0, 2], so storona_2 is R, storona_1 is B, and storona_3 and
                // storona_4 are the other two side faces.
                if (storona[W][0, 0] != W || storona[R][0, 0] != R || storona[B][0, 2] != B)
                {
                    // y and z are the slot's coordinates on W; the block_ pairs are coordinates of
                    // the Y cell under the slot (block_1, block_2), of the other Y corners
                    // (block_5_ and block_2_1/2_2) and of the other W corners (block_2_3 to
                    // block_2_8).
                    y = 0;
                    z = 0;
                    block_2_5 = 0;
                    block_2_6 = 2;
                    block_2_7 = 2;
                    block_2_8 = 2;
                    block_2_3 = 2;
                    block_2_4 = 0;
                    storona_2 = R;
                    storona_1 = B;
                    block_5_1 = 0;
                    block_5_2 = 0;
                    block_1 = 2;
                    block_2 = 0;
                    block_5_3 = 2;
                    block_5_4 = 2;
                    block_2_1 = 0;
                    block_2_2 = 2;
                    storona_3 = G;
                    storona_4 = O;
                }
                else if (storona[W][0, 2] != W || storona[B][0, 0] != B || storona[O][0, 2] != O)
                {
                    block_2_3 = 0;
                    block_2_4 = 0;
                    y = 0;
                    z = 2;
                    block_2_5 = 2;
                    block_2_6 = 2;
                    block_2_7 = 2;
                    block_2_8 = 0;
                    storona_2 = B;
                    storona_1 = O;
                    block_5_1 = 2;
                    block_5_2 = 0;
                    block_1 = 2;
                    block_2 = 2;
                    block_5_3 = 0;
                    block_5_4 = 2;
                    block_2_1 = 0;
                    block_2_2 = 0;
                    storona_3 = R;
                    storona_4 = G;
                }
                else if (storona[W][2, 2] != W || storona[O][0, 0] != O || storona[G][0, 2] != G)
                {
                    block_2_3 = 0;
                    block_2_4 = 2;
                    y = 2;
                    z = 2;
                    block_2_5 = 2;
                    block_2_6 = 0;
                    block_2_7 = 0;
                    block_2_8 = 0;
                    storona_2 = O;
                    storona_1 = G;
                    block_5_1 = 2;
                    block_5_2 = 2;
                    block_1 = 0;
                    block_2 = 2;
                    block_5_3 = 0;
                    block_5_4 = 0;
                    block_2_1 = 2;
                    block_2_2 = 0;
                    storona_3 = B;
                    storona_4 = R;
                }
                else if (storona[W][2, 0] != W || storona[G][0, 0] != G || storona[R][0, 2] != R)
                {
                    block_2_3 = 2;
                    block_2_4 = 2;
                    y = 2;
                    z = 0;
                    block_2_5 = 0;
                    block_2_6 = 0;
                    block_2_7 = 0;
                    block_2_8 = 2;
                    storona_2 = G;
                    storona_1 = R;
                    block_5_1 = 0;
                    block_5_2 = 2;
                    block_1 = 0;
                    block_2 = 0;
                    block_5_3 = 2;
                    block_5_4 = 0;
                    block_2_1 = 2;
                    block_2_2 = 2;
                    storona_3 = O;
                    storona_4 = B;
                }
                else
                {
                    break;
                }
                //Цикл проверки на нахождение белой грани в переднем положении
                int zz = 0;
                // yel2_v1/n1 ([0, 0]) and yel2_v1_4/n1_4 ([0, 2]) are the top-left and top-right
                // corner cells of a side face, and yel2_v1_3/n1_3 ([2, 0]) and yel2_v1_2/n1_2 ([2,
                // 2]) are its bottom corners.
                while (storona[W][y, z] != W || storona[storona_2][yel2_v1, yel2_n1] != storona_2 || storona[storona_1][yel2_v1_4, yel2_n1_4] != storona_1)
                {
                    if (Time_start != Get_Time_now())
                        return false;
                    zz++;
                    
                    // Corner already in its slot but twisted: depending on the twist, Pif_paf2 or
                    // two Pif_paf1 runs turn it in place.
                    if (storona[W][y, z] == storona_1 && storona[storona_2][yel2_v1, yel2_n1] == W && storona[storona_1][yel2_v1_4, yel2_n1_4] == storona_2)
                        Pif_paf2(storona_1, Y);                                
                    else if (storona[W][y, z] == storona_2 && storona[storona_2][yel2_v1, yel2_n1] == storona_1 && storona[storona_1][yel2_v1_4, yel2_n1_4] == W)
                    {
                        Pif_paf1(storona_1, Y);
                        Pif_paf1(storona_1, Y);
                    }
                    else if (storona[Y][block_1, block_2] == storona_2 && storona[storona_2][yel2_v1_3, yel2_n1_3] == W && storona[storona_1][yel2_v1_2, yel2_n1_2] == storona_1)
                        Pif_paf1(Y, storona_1);
                    else if (storona[Y][block_1, block_2] == W && storona[storona_2][yel2_v1_3, yel2_n1_3] == storona_1 && storona[storona_1][yel2_v1_2, yel2_n1_2] == storona_2)
                    {
                        TurnPoCh(storona_1);
                        TurnPoCh(Y);
                        TurnPoCh(Y);
                        TurnPrCh(storona_1);
                        TurnPrCh(Y);
                        TurnPoCh(storona_1);
                        TurnPoCh(Y);
                        TurnPrCh(storona_1);

                    }
                    else if (storona[Y][block_1, block_2] == storona_1 && storona[storona_2][yel2_v1_3, yel2_n1_3] == storona_2 && storona[storona_1][yel2_v1_2, yel2_n1_2] == W)
                        Pif_paf1(storona_1, Y);
                    else if (storona[Y][block_5_1, block_5_2] == storona_1 && storona[storona_2][yel2_v1_2, yel2_n1_2] == W && storona[storona_3][yel2_v1_3, yel2_n1_3] == storona_2 || storona[Y][block_5_1, block_5_2] == storona_2 && storona[storona_2][yel2_v1_2, yel2_n1_2] == storona_1 && storona[storona_3][yel2_v1_3, yel2_n1_3] == W || storona[Y][block_5_1, block_5_2] == W && storona[storona_2][yel2_v1_2, yel2_n1_2] == storona_2 && storona[storona_3][yel2_v1_3, yel2_n1_3] == storona_1)
                        TurnPrCh(Y);
                    else if (storona[Y][block_5_3, block_5_4] == storona_1 && storona[storona_1][yel2_v1_3, yel2_n1_3] == storona_2 && storona[storona_4][yel2_v1_2, yel2_n1_2] == W || storona[Y][block_5_3, block_5_4] == storona_2 && storona[storona_1][yel2_v1_3, yel2_n1_3] == W && storona[storona_4][yel2_v1_2, yel2_n1_2] == storona_1 || storona[Y][block_5_3, block_5_4] == W && storona[storona_1][yel2_v1_3, yel2_n1_3] == storona_1 && storona[storona_4][yel2_v1_2, yel2_n1_2] == storona_2)
                        TurnPoCh(Y);
                    else if (storona[Y][block_2_1, block_2_2] == storona_1 && storona[storona_3][yel2_v1_2, yel2_n1_2] == W && storona[storona_4][yel2_v1_3, yel2_n1_3] == storona_2 || storona[Y][block_2_1, block_2_2] == storona_2 && storona[storona_3][yel2_v1_2, yel2_n1_2] == storona_1 && storona[storona_4][yel2_v1_3, yel2_n1_3] == W || storona[Y][block_2_1, block_2_2] == W && storona[storona_3][yel2_v1_2, yel2_n1_2] == storona_2 && storona[storona_4][yel2_v1_3, yel2_n1_3] == storona_1)
                    {
                        TurnPoCh(Y);
                        TurnPoCh(Y);
                    }
                    else if (storona[W][block_2_3, block_2_4] == storona_2 && storona[storona_2][yel2_v1_4, yel2_n1_4] == W && storona[storona_3][yel2_v1, yel2_n1] == storona_1 || storona[W][block_2_3, block_2_4] == W && storona[storona_2][yel2_v1_4, yel2_n1_4] == storona_1 && storona[storona_3][yel2_v1, yel2_n1] == storona_2 || storona[W][block_2_3, block_2_4] == storona_1 && storona[storona_2][yel2_v1_4, yel2_n1_4] == storona_2 && storona[storona_3][yel2_v1, yel2_n1] == W)
                    {
                        TurnPoCh(storona_2);
                        TurnPrCh(Y);
                        TurnPrCh(storona_2);
                        TurnPrCh(Y);
                    }
                    else if (storona[W][block_2_5, block_2_6] == W && storona[storona_1][yel2_v1, yel2_n1] == storona_2 && storona[storona_4][yel2_v1_4, yel2_n1_4] == storona_1 || storona[W][block_2_5, block_2_6] == storona_1 && storona[storona_1][yel2_v1, yel2_n1] == W && storona[storona_4][yel2_v1_4, yel2_n1_4] == storona_2 || storona[W][block_2_5, block_2_6] == storona_2 && storona[storona_1][yel2_v1, yel2_n1] == storona_1 && storona[storona_4][yel2_v1_4, yel2_n1_4] == W)
                    {
                        TurnPoCh(storona_4);
                        TurnPoCh(Y);
                        TurnPrCh(storona_4);
                    }
                    else if (storona[W][block_2_7, block_2_8] == W && storona[storona_4][yel2_v1, yel2_n1] == storona_2 && storona[storona_3][yel2_v1_4, yel2_n1_4] == storona_1 || storona[W][block_2_7, block_2_8] == storona_1 && storona[storona_4][yel2_v1, yel2_n1] == W && storona[storona_3][yel2_v1_4, yel2_n1_4] == storona_2 || storona[W][block_2_7, block_2_8] == storona_2 && storona[storona_4][yel2_v1, yel2_n1] == storona_1 && storona[storona_3][yel2_v1_4, yel2_n1_4] == W)
                    {
                        TurnPoCh(storona_3);
                        TurnPoCh(Y);
                        TurnPrCh(storona_3);
                        TurnPoCh(Y);
                    }
                    else
                    {
                        // No case matched the corner's position; the message is written and the
                        // stage ends with false.
                        Console.Write("НЕ выбран ни один из вариантов");
                        Print(true);
                        return false;
                    }

                }
            }
return true;
        }
        private bool White_is_finish()
        {
            // All four W corner cells hold W and both top corners of every side face hold the
            // face's colour; the edges are not rechecked here.
            if (storona[W][0, 0] == W && storona[W][2,0] == W && storona[W][2,2] == W && storona[W][0,2] == W && storona[R][0,2] == R && storona[R][0,0] == R && storona[G][0,2] == G && storona[G][0,0] == G && storona[O][0,2] == O && storona[O][0,0] == O && storona[B][0,2] == B && storona[B][0,0] == B)
                return true;
            return false;
        }
        #endregion
        #region ///4_line(line_two)///
        //Сложный и продолжительный 
        public bool Two_line()
        {
            // Inserts the four middle-layer edges. Each pass works on one slot chosen by time,
            // finds an edge for it on the Y layer, turns Y to bring it under the front face
            // storona_3 and inserts it with flip_flop toward the neighbouring face storona_4 or
            // storona_2.
            int storona_2, storona_3, storona_4, storona_5;
            // n, v address the middle-right cell [1, 2], x, y the middle-left cell [1, 0], and z,
            // m the bottom-middle cell [2, 1] of a side face.
            int n = 1;
            int v = 2;
            int x = 1;
            int y = 0;
            int z = 2;
            int m = 1;
            int y1, y2, y3, y4, y5, y6, y7, y8;
            // time selects the slot (0..3) for this pass and time1 counts completed rounds through
            // all four; the branches that take a wrongly placed edge out of the middle layer only
            // fire once time1 is at least 2.
            int time = 0;
            int time1 = 0;
            while (!two_line_is_finish())
            {
                if (Time_start != Get_Time_now())
                    return false;
                // Slot 0 uses O as the front, B and G as its neighbours and R as the back; y1..y8
                // are the Y cells under B, O, G and R in that order.
                if ((storona[O][x, y] != O || storona[O][n, v] != O || storona[G][n, v] != G || storona[B][x, y] != B) && time == 0)
                { //1
                    storona_2 = B;
                    storona_3 = O;
                    storona_4 = G;
                    storona_5 = R;
                    y1 = 2;
                    y2 = 1;
                    y3 = 1;
                    y4 = 2;
                    y5 = 0;
                    y6 = 1;
                    y7 = 1;
                    y8 = 0;
                }
                else if ((storona[G][x, y] != G || storona[G][n, v] != G || storona[R][n, v] != R || storona[O][x, y] != O) && time == 1)
                {//2
                    storona_2 = O;
                    storona_3 = G;
                    storona_4 = R;
                    storona_5 = B;
                    y1 = 1;
                    y2 = 2;
                    y3 = 0;
                    y4 = 1;
                    y5 = 1;
                    y6 = 0;
                    y7 = 2;
                    y8 = 1;
                }
                else if ((storona[R][x, y] != R || storona[R][n, v] != R || storona[B][n, v] != B || storona[G][x, y] != G) && time == 2)
                { //3
                    storona_2 = G;
                    storona_3 = R;
                    storona_4 = B;
                    storona_5 = O;
                    y1 = 0;
                    y2 = 1;
                    y3 = 1;
                    y4 = 0;
                    y5 = 2;
                    y6 = 1;
                    y7 = 1;
                    y8 = 2;
                }
                else if ((storona[B][x, y] != B || storona[B][n, v] != B || storona[O][n, v] != O || storona[R][x, y] != R) && time == 3)
                { //4
                    storona_2 = R;
                    storona_3 = B;
                    storona_4 = O;
                    storona_5 = G;
                    y1 = 1;
                    y2 = 0;
                    y3 = 2;
                    y4 = 1;
                    y5 = 1;
                    y6 = 2;
                    y7 = 0;
                    y8 = 1;
                }
                else
                {
                    // Slot for the current time is solved, or time is past 3 after an insertion:
                    // move to the next slot, and after slot 3 wrap to 0 and count one more round.
                    // For example time 4 becomes 5, which wraps to 0 with time1 raised by one.
                    time++;
                    if (time >= 4)
                    {
                        time1++;
                        time = 0;
                    }
                    continue;
                }
                // Edge already under the front with its side sticker matching: insert it right
                // away, toward storona_4 when its Y sticker shows storona_4 and toward storona_2
                // otherwise.
                if (storona[storona_3][z, m] == storona_3 && storona[Y][y3, y4] == storona_4)
                {
                    time++;
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_3][z, m] == storona_3 && storona[Y][y3, y4] == storona_2)
                {
                    time++;
                    flip_flop(storona_3, Y, "Pr");
                }
                else if (storona[storona_2][z, m] == storona_3 && storona[Y][y1, y2] == storona_4)
                {
                    time++;
                    TurnPrCh(Y);
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_2][z, m] == storona_3 && storona[Y][y1, y2] == storona_2)
                {
                    time++;
                    TurnPrCh(Y);
                    flip_flop(storona_3, Y, "Pr");
                }
                else if (storona[storona_4][z, m] == storona_3 && storona[Y][y5, y6] == storona_4)
                {
                    time++;
                    TurnPoCh(Y);
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_4][z, m] == storona_3 && storona[Y][y5, y6] == storona_2)
                {
                    time++;
                    TurnPoCh(Y);
                    flip_flop(storona_3, Y, "Pr");
                }
                else if (storona[storona_5][z, m] == storona_3 && storona[Y][y7, y8] == storona_4)
                {
                    time++;
                    TurnPoCh(Y);
                    TurnPoCh(Y);
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_5][z, m] == storona_3 && storona[Y][y7, y8] == storona_2)
                {
                    time++;
                    TurnPoCh(Y);
                    TurnPoCh(Y);
                    flip_flop(storona_3, Y, "Pr");
                }
                else if (storona[storona_4][n, v] == storona_3 && storona[storona_3][x, y] == storona_4 && time1 >= 2)
                {
                    flip_flop(storona_4, Y, "Pr");
                    TurnPrCh(Y);
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_2][x, y] == storona_3 && storona[storona_3][n, v] == storona_2 && time1 >= 2)
                {
                    flip_flop(storona_2, Y, "Po");
                    TurnPoCh(Y);
                    flip_flop(storona_3, Y, "Pr");
                }
                else if (storona[storona_4][x, y] == storona_4 && storona[storona_5][n, v] == storona_3 && time1 >= 2)
                {
                    flip_flop(storona_5, Y, "Pr");
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_4][x, y] == storona_2 && storona[storona_5][n, v] == storona_3 && time1 >= 2)
                {
                    flip_flop(storona_4, Y, "Po");
                    flip_flop(storona_2, Y, "Po");
                }
                else if (storona[storona_4][x, y] == storona_3 && storona[storona_5][n, v] == storona_4 && time1 >= 2)
                {
                    flip_flop(storona_4, Y, "Po");
                    TurnPrCh(Y);
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_4][x, y] == storona_3 && storona[storona_5][n, v] == storona_2 && time1 >= 2)
                {
                    flip_flop(storona_5, Y, "Pr");
                    TurnPoCh(Y);
                    flip_flop(storona_2, Y, "Po");
                }
                else if (storona[storona_5][x, y] == storona_4 && storona[storona_2][n, v] == storona_3 && time1 >= 2)
                {
                    flip_flop(storona_2, Y, "Pr");
                    TurnPoCh(Y);
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_5][x, y] == storona_2 && storona[storona_2][n, v] == storona_3 && time1 >= 2)
                {
                    flip_flop(storona_2, Y, "Pr");
                    TurnPoCh(Y);
                    flip_flop(storona_3, Y, "Pr");
                }
                else if (storona[storona_5][x, y] == storona_3 && storona[storona_2][n, v] == storona_4 && time1 >= 2)
                {
                    flip_flop(storona_5, Y, "Po");
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_5][x, y] == storona_3 && storona[storona_2][n, v] == storona_2 && time1 >= 2)
                {
                    flip_flop(storona_5, Y, "Po");
                    flip_flop(storona_3, Y, "Pr");
                }
                else if (storona[storona_3][n, v] == storona_3 && storona[storona_2][x, y] == storona_4 && time1 >= 2)
                {
                    flip_flop(storona_3, Y, "Pr");
                    TurnPoCh(Y);
                    TurnPoCh(Y);
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_4][n, v] == storona_2 && storona[storona_3][x, y] == storona_3 && time1 >= 2)
                {
                    flip_flop(storona_3, Y, "Po");
                    TurnPoCh(Y);
                    TurnPoCh(Y);
                    flip_flop(storona_3, Y, "Pr");
                }
                else if (storona[storona_3][n, v] == storona_4 && storona[storona_2][x, y] == storona_3 && time1 >= 2)
                {
                    flip_flop(storona_2, Y, "Po");
                    TurnPoCh(Y);
                    flip_flop(storona_3, Y, "Po");
                }
                else if (storona[storona_4][n, v] == storona_3 && storona[storona_3][x, y] == storona_2 && time1 >= 2)
                {
                    flip_flop(storona_4, Y, "Pr");
                    TurnPrCh(Y);
                    flip_flop(storona_3, Y, "Pr");
                }
                else
                {
                    // No edge for this slot was found on Y or in the middle layer; time advances
                    // to the next slot.
                    if (Time_start != Get_Time_now())
                        return false;
                    time++;
                }
            }
            return true;
        }
        #endregion
        #region ///5_line + 6_line(krest + yellow_side)///
        public bool Krest_Yellow()
        {
            // Turns the Y edges yellow: a straight line gets one front-face sequence, an L shape
            // gets the same sequence with two Pif_paf1 runs, and any other pattern gets the
            // one-run form from G, then the loop re-checks.
            while (!Krest_is_finish(Y))
            {
                if (Time_start != Get_Time_now())
                    return false;
                // Horizontal line, cells [1, 0] and [1, 2] yellow: B, Pif_paf1(O, Y), B'.
                if (storona[Y][1, 0] == Y && storona[Y][1, 2] == Y)
                {
                    TurnPoCh(B);
                    Pif_paf1(O, Y);
                    TurnPrCh(B);
                }
                else if (storona[Y][0, 1] == Y && storona[Y][2, 1] == Y)
                {
                    TurnPoCh(R);
                    Pif_paf1(B, Y);
                    TurnPrCh(R);
                }
                else if (storona[Y][1, 0] == Y && storona[Y][0, 1] == Y)
                {
                    TurnPoCh(B);
                    Pif_paf1(O, Y);
                    Pif_paf1(O, Y);
                    TurnPrCh(B);
                }
                else if (storona[Y][1, 2] == Y && storona[Y][0, 1] == Y)
                {
                    TurnPoCh(R);
                    Pif_paf1(B, Y);
                    Pif_paf1(B, Y);
                    TurnPrCh(R);
                }
                else if (storona[Y][1, 2] == Y && storona[Y][2, 1] == Y)
                {
                    TurnPoCh(G);
                    Pif_paf1(R, Y);
                    Pif_paf1(R, Y);
                    TurnPrCh(G);
                }
                else if (storona[Y][1, 0] == Y && storona[Y][2, 1] == Y)
                {
                    TurnPoCh(O);
                    Pif_paf1(G, Y);
                    Pif_paf1(G, Y);
                    TurnPrCh(O);
                }
                else
                {
                    TurnPoCh(G);
                    Pif_paf1(R, Y);
                    TurnPrCh(G);
                }
            }
            return true;
        }
        public bool Yellow_side()
        {
            // Twists yellow corners in turn: the corner at Y[0, 0] gets Pif_paf1(W, G) repeatedly
            // until its yellow sticker faces down, then Y is turned so that the next corner moves
            // to [0, 0].
            while (!Yellow_side_is_finish())
            {
                if (Time_start != Get_Time_now())
                    return false;
                // The inner loop also stops when the timer changes; the outer loop then sees this
                // and returns false.
                if (storona[Y][0, 0] != Y)
                    while (storona[Y][0, 0] != Y && Time_start == Get_Time_now())
                         Pif_paf1(W, G);
                else
                     TurnPoCh(Y);
            }
            return true;
        }
        public bool Yellow_side_on_side()
        {
            // Places the yellow-layer edges: cell [2, 1] of each side face must hold that face's
            // colour.
            bool flag_breack = false;
            int first_x = 2;
            int first_y = 1;
            while (flag_breack == false)
            {
                if (Time_start != Get_Time_now())
                    return false;
                int yellow_rainbow = 0;
                // Face indices 1 to 4 are exactly G, R, B and O, the four side faces.
                for (int i = 1; i <= 4; i++)
                    if (storona[i][first_x, first_y] == i)
                        yellow_rainbow++;
                if (yellow_rainbow == 4)
                {
                    flag_breack = true;
                    break;
                }
                // All four edges shifted by the same amount: one Y turn either way, or a half
                // turn, realigns them.
                if (storona[G][first_x, first_y] == O && storona[R][first_x, first_y] == G && storona[B][first_x, first_y] == R && storona[O][first_x, first_y] == B)
                    TurnPoCh(Y);
                else if (storona[G][first_x, first_y] == R && storona[O][first_x, first_y] == G && storona[B][first_x, first_y] == O && storona[R][first_x, first_y] == B)
                    TurnPrCh(Y);
                else if (storona[G][first_x, first_y] == B && storona[R][first_x, first_y] == O && storona[B][first_x, first_y] == G && storona[O][first_x, first_y] == R)
                {
                    TurnPoCh(Y);
                    TurnPoCh(Y);
                }
                else
                {
                    int forward_side, rear_side, left_side, right_side;
                    int base_side = Y;
                    // Two edges already correct pick the orientation: forward_side is one of them
                    // and rear_side and left_side are the faces the sequence turns.
                    if (storona[G][first_x, first_y] == G && storona[O][first_x, first_y] == O || storona[G][first_x, first_y] == G && storona[B][first_x, first_y] == B)
                    {
                        forward_side = G;
                        right_side = O;
                        rear_side = B;
                        left_side = R;
                    }
                    else if (storona[O][first_x, first_y] == O && storona[B][first_x, first_y] == B || storona[O][first_x, first_y] == O && storona[R][first_x, first_y] == R)
                     {
                        forward_side = O;
                        right_side = B;
                        rear_side = R;
                        left_side = G;
                        }
                    else if (storona[B][first_x, first_y] == B && storona[R][first_x, first_y] == R)
                    {
                        forward_side = B;
                        right_side = R;
                        rear_side = G;
                        left_side = O;
                    }
                    else if (storona[G][first_x, first_y] == G && storona[R][first_x, first_y] == R)
                    {
                        forward_side = R;
                        right_side = G;
                        rear_side = O;
                        left_side = B;
                    }
                    else
                    {
                     TurnPoCh(Y);
                        continue;
                    }
                    if (flag_breack == false)
                    {
                        // The long sequence built from rear_side, left_side and base_side (Y)
                        // permutes the yellow-layer edges; the loop re-checks after each run.
                        TurnPrCh(rear_side);
                        TurnPoCh(base_side);
                        TurnPoCh(base_side);
                        TurnPoCh(rear_side);
                        TurnPoCh(base_side);
                        TurnPoCh(base_side);
                        TurnPrCh(rear_side);
                        TurnPoCh(left_side);
                        Pif_paf1(rear_side, base_side);
                        TurnPrCh(rear_side);
                        TurnPrCh(left_side);
                        TurnPoCh(rear_side);
                        TurnPoCh(rear_side);
                        TurnPrCh(base_side);
                    }
                }
            }
            return true;
        }
        public bool Yellow_side_on_angle()
        {
            // Runs until the whole cube is solved: each pass picks a face pair from one corner
            // that already fits and applies a sixteen-move sequence of half turns plus quarter
            // turns of yellow_side (W) and edge (Y).
            int yellow_side_on_angle_x = 2;
            int yellow_side_on_angle_y = 2;
            int yellow_y = 0;
            int yellow_x = 2;
            int edge = Y;
            int yellow_side = W;
            while (Cub_is_finish() == false)
            {
                if (Time_start != Get_Time_now())
                    return false;
                int angle_1, angle_2;
                // A corner counts as placed when R[2, 2] holds R and G[0, 2] holds G; the three
                // similar tests go round G, O, B and R.
                if (storona[R][yellow_side_on_angle_x, yellow_side_on_angle_y] == R && storona[G][yellow_y, yellow_x] == G)
                {
                    angle_1 = B;
                    angle_2 = O;
                }
                else if (storona[G][yellow_side_on_angle_x, yellow_side_on_angle_y] == G && storona[O][yellow_y, yellow_x] == O)
                {
                    angle_1 = R;
                    angle_2 = B;
                }
                else if (storona[O][yellow_side_on_angle_x, yellow_side_on_angle_y] == O && storona[B][yellow_y, yellow_x] == B)
                {
                    angle_1 = G;
                    angle_2 = R;
                }
                else if (storona[B][yellow_side_on_angle_x, yellow_side_on_angle_y] == B && storona[R][yellow_y, yellow_x] == R)
                {
                    angle_1 = O;
                    angle_2 = G;
                }
                else
                {
                    angle_1 = G;
                    angle_2 = R;
                }
                // The sequence runs A2², W, A2², W', A1², A2², Y', A2², Y, A1², where A1 is
                // angle_1 and A2 is angle_2.
                TurnPoCh(angle_2);
                TurnPoCh(angle_2);
                TurnPoCh(yellow_side);
                TurnPoCh(angle_2);
                TurnPoCh(angle_2);
                TurnPrCh(yellow_side);
                TurnPoCh(angle_1);
                TurnPoCh(angle_1);
                TurnPoCh(angle_2);
                TurnPoCh(angle_2);
                TurnPrCh(edge);
                TurnPoCh(angle_2);
                TurnPoCh(angle_2);
                TurnPoCh(edge);
                TurnPoCh(angle_1);
                TurnPoCh(angle_1);
            }
            return true;
        }

        #endregion
        #region killer
        /// <summary>
        /// x, y, x', y'; the false argument to TurnPrCh goes to its log parameter, so all four
        /// moves are still counted and logged.
        /// </summary>
        void Pif_paf1(int x, int y)
        {
            TurnPoCh(x);
            TurnPoCh(y);
            TurnPrCh(x, false);
            TurnPrCh(y, false);
        }
        /// <summary>
        /// x, y', x', y, x, y', x'; seven recorded moves.
        /// </summary>
        void Pif_paf2(int x, int y)
        {
            TurnPoCh(x);
            TurnPrCh(y, false);
            TurnPrCh(x, false);
            TurnPoCh(y);
            TurnPoCh(x);
            TurnPrCh(y, false);
            TurnPrCh(x, false);
        }
        /// <summary>
        /// "Po" runs first, second, first, second, first, second', first', second', first'; "Pr"
        /// runs the same pattern with every direction reversed. Any other string makes no move at
        /// all, and both spellings of each keyword are accepted.
        /// </summary>
        void flip_flop(int first, int second, string turn = "Po")
        {
            if (turn == "po" || turn == "Po")
            {
                TurnPoCh(first);
                TurnPoCh(second);
                TurnPoCh(first);
                TurnPoCh(second);
                TurnPoCh(first);
                TurnPrCh(second, false);
                TurnPrCh(first, false);
                TurnPrCh(second, false);
                TurnPrCh(first, false);
            }
            if (turn == "pr" || turn == "Pr")
            {
                TurnPrCh(first, false);
                TurnPrCh(second, false);
                TurnPrCh(first, false);
                TurnPrCh(second, false);
                TurnPrCh(first, false);
                TurnPoCh(second);
                TurnPoCh(first);
                TurnPoCh(second);
                TurnPoCh(first);
            }
        }
        bool two_line_is_finish()
        {
            // Second layer is done when the middle-left and middle-right cells of every side face
            // hold that face's colour.
            if (storona[B][1, 0] == B && storona[B][1, 2] == B && storona[R][1, 0] == R && storona[R][1, 2] == R && storona[O][1, 0] == O && storona[O][1, 2] == O && storona[G][1, 0] == G && storona[G][1, 2] == G)
                return true;
            else
                return false;
        }
        bool Yellow_side_is_finish()
        {

            // Every one of the nine Y cells must be yellow; stops at the first cell that is not.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; ++j)
                    if (storona[Y][i, j] != Y)
                        return false;
            return true;
        }
        bool Cub_is_finish()
        {
            // Solved when every cell of every face equals its face index, the same layout Create
            // builds.
            for (int i = 0; i < 6; i++)
                for (int j = 0; j < 3; j++)
                    for (int k = 0; k < 3; k++)
                        if (storona[i][j, k] != i)
                            return false;
            return true;
        }
        #endregion
        #endregion
    }
}
