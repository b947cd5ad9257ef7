/*
 * Turns machine motion and setup calls into text commands, each ending in a semicolon, and appends
 * them in call order to the inherited commands list. Calls with several values pass a name prefix
 * and an array that is joined with commas. Calls with one value concatenate it straight onto the
 * name. When the board settings set DisRotate, the position calls write a rotation of zero, and
 * PSR writes nothing.
 */
using System.Linq;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.CutEngine.Business
{
    public class HPGLWriter : CMCWriter
    {
        public HPGLWriter(BoardIni boardIni, ConvertConfig configs)
            : base(boardIni, configs)
        {

        }

        public override void WriteCommand(string cmd)
        {
            // Only the semicolon is added, so "BEG" is stored as "BEG;".
            commands.Add(cmd +";");
        }

        public override void WriteCommand(string cmd, int[] values)
        {
            // Each value is rendered with int.ToString and joined by commas. For example, "RO "
            // with {10, 20, 90} gives "RO 10,20,90;", and an empty array gives just "RO ;".
            string[] inputs = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                inputs[i] = values[i].ToString();
            }
            commands.Add(cmd + string.Join(",", inputs) + ";");
        }

        public override void RO(int x, int y, int r)
        {
            // With DisRotate set, the rotation slot stays in the command as 0, so RO(5, 6, 45)
            // writes "RO 5,6,0;".
            if(boardIni.DisRotate)
            {
                r = 0;
            }
            WriteCommand("RO ", new int[] { x, y, r });
        }

        public override void UPOS(int x, int y, int r)
        {
            if (boardIni.DisRotate)
            {
                r = 0;
            }
            WriteCommand("UPOS ", new int[] { x, y, r });
        }


        public override void POS(int x, int y, int r)
        {
            if (boardIni.DisRotate)
            {
                r = 0;
            }
            WriteCommand("POS ", new int[] { x, y, r });
        }

        public override void OR(int x, int y)
        {
            WriteCommand("OR ", new int[] { x, y });
        }

        public override void PSX(int x)
        {
            WriteCommand("PSX " + x);
        }

        public override void PSY(int y)
        {
            WriteCommand("PSY " + y);
        }


        public override void PSR(int r)
        {
            // PSR differs from the position calls: when rotation is disabled it writes no command
            // at all rather than a zero.
            if(!boardIni.DisRotate)
            {
                WriteCommand("PSR " + r);
            }
        }

        public override void PU(int delay)
        {
            WriteCommand("PU");
        }

        public override void PD(int delay)
        {
            WriteCommand("PD");
        }

        public override void FU()
        {
            WriteCommand("FTU");
        }

        public override void FD()
        {
            WriteCommand("FTD");
        }

        public override void AS(int val)
        {
             WriteCommand("AS "+val);
        }

        public override void BS(int val)
        {
            WriteCommand("BS " + val);
        }

        public override void VS(int val)
        {
            WriteCommand("VS " + val);
        }

        public override void SET13(int val)
        {
            // SET13(1) writes "SET $13 1;".
            WriteCommand("SET $13 " + val);
        }

        public override void BEG()
        {
            WriteCommand("BEG");
        }

        public override void END()
        {
            WriteCommand("END");
        }

        public override void CLAMP()
        {
            WriteCommand("CLAMP");
        }

        public override void UNCLAMP()
        {
            WriteCommand("UNCLAMP");
        }

        public override void DC(int layer)
        {
            // DC(2) writes "DC 2;".
            WriteCommand("DC "+ layer);
        }

        public override void NC()
        {
            WriteCommand("NC");
        }

        public override void DELAY(int val)
        {
            WriteCommand("DELAY "+val);
        }
    }
}
