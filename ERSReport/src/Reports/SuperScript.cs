/*
 * Supplies small raised or lowered text pieces (digits, stars, a comma, a dagger, a registered
 * sign and letters) for mixing into iTextSharp phrases as superscripts and subscripts. Every
 * property and method builds a new FontsFactory and a new Chunk on each call, so no chunk is
 * shared between phrases. Most use 6-point black text raised 3 points; the rest set their own
 * colour, size or rise.
 */
using iTextSharp.text;

namespace ERSReport.Reports
{
    public static class SuperScript
    {
        /// <summary>
        /// Lowered by 3 points, so the "2" sits below the baseline rather than above it.
        /// </summary>
        public static Chunk superscript2Down
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk superscript2Down = new Chunk("2", itFont.GetBlack(6));
                superscript2Down.SetTextRise(-3.0f);
                return superscript2Down;
            }
        }

        public static Chunk Up3
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk Up3 = new Chunk("3", itFont.GetBlack(6));
                Up3.SetTextRise(3.0f);
                return Up3;
            }
        }

        public static Chunk superscript2Up
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk superscript2Up = new Chunk("2", itFont.GetBlack(6));
                superscript2Up.SetTextRise(3.0f);
                return superscript2Up;
            }
        }

        public static Chunk superscript1Up
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk superscript1Up = new Chunk("1", itFont.GetBlack(6));
                superscript1Up.SetTextRise(3.0f);
                return superscript1Up;
            }
        }


        public static Chunk superscriptStarUp
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk superscriptStarUp = new Chunk("*", itFont.GetBlack(6));
                superscriptStarUp.SetTextRise(3.0f);
                return superscriptStarUp;
            }
        }

        /// <summary>
        /// White text raised 4 points, one more than the black star, so it is visible only against
        /// a dark fill.
        /// </summary>
        public static Chunk superscriptWhiteStarUp
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk superscriptWhiteStarUp = new Chunk("*", itFont.GetWhite(6));
                superscriptWhiteStarUp.SetTextRise(4.0f);
                return superscriptWhiteStarUp;
            }
        }


        public static Chunk comaUp
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk comaUp = new Chunk(",", itFont.GetBlack(6));
                comaUp.SetTextRise(3.0f);
                return comaUp;
            }
        }

        /// <summary>
        /// Same as superscriptStarUp but at the caller's font size; the rise stays 3 points
        /// whatever the size.
        /// </summary>
        public static Chunk superscriptStarUpSized(float fontSize)
        {
            FontsFactory itFont = new FontsFactory();
            Chunk superscriptStarUp = new Chunk("*", itFont.GetBlack(fontSize));
            superscriptStarUp.SetTextRise(3.0f);
            return superscriptStarUp;
        }

        /// <summary>
        /// Registered sign at the caller's size, raised 3 points.
        /// </summary>
        public static Chunk SuperscriptRegisteredSign(float fontSize)
        {
            FontsFactory itFont = new FontsFactory();
            Chunk SuperscriptRegisteredSign = new Chunk("®", itFont.GetBlack(fontSize));
            SuperscriptRegisteredSign.SetTextRise(3.0f);
            return SuperscriptRegisteredSign;
        }


        /// <summary>
        /// Lowered by 1 point, a slight drop below the baseline at the caller's size.
        /// </summary>
        public static Chunk superscriptStarDownSized(float fontSize)
        {
            FontsFactory itFont = new FontsFactory();
            Chunk superscriptStarDown = new Chunk("*", itFont.GetBlack(fontSize));
            superscriptStarDown.SetTextRise(-1.0f);
            return superscriptStarDown;
        }

        public static Chunk crossUP
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk crossUP = new Chunk("†", itFont.GetBlack(6));
                crossUP.SetTextRise(3.0f);
                return crossUP;
            }
        }

        /// <summary>
        /// White bold letter raised 3 points, visible only against a dark fill; B_UP works the same
        /// way.
        /// </summary>
        public static Chunk A_UP
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk Chunk = new Chunk("A", itFont.GetWhiteBold(6));
                Chunk.SetTextRise(3.0f);
                return Chunk;
            }
        }

        public static Chunk B_UP
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk Chunk = new Chunk("B", itFont.GetWhiteBold(6));
                Chunk.SetTextRise(3.0f);
                return Chunk;
            }
        }

        /// <summary>
        /// Black bold counterpart of B_UP, for light backgrounds.
        /// </summary>
        public static Chunk B_UP_Black
        {
            get
            {
                FontsFactory itFont = new FontsFactory();
                Chunk Chunk = new Chunk("B", itFont.GetBlackBold(6));
                Chunk.SetTextRise(3.0f);
                return Chunk;
            }
        }
    }
}
