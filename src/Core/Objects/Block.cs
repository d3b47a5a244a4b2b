/*
 * Converts a block of seven integer ids to and from the PbBlock message. Create copies each field
 * from a message, and ToPb copies them back, so a round trip keeps all seven values.
 */
using Msg;

namespace Core.Objects
{
    public class Block
    {
        public int Id1;
        public int Id2;
        public int Id3;
        public int Id4;
        public int Id5;
        public int Id6;
        public int Id7;

        public Block()
        {
        }

        /// <summary>
        /// Fields are copied one by one, so a field added to Block needs a matching line here and
        /// in ToPb.
        /// </summary>
        public static Block Create(PbBlock pb)
        {
            Block block = new Block();
            block.Id1 = pb.Id1;
            block.Id2 = pb.Id2;
            block.Id3 = pb.Id3;
            block.Id4 = pb.Id4;
            block.Id5 = pb.Id5;
            block.Id6 = pb.Id6;
            block.Id7 = pb.Id7;

            return block;
        }

        public PbBlock ToPb()
        {
            PbBlock pb = new PbBlock();
            pb.Id1 = this.Id1;
            pb.Id2 = this.Id2;
            pb.Id3 = this.Id3;
            pb.Id4 = this.Id4;
            pb.Id5 = this.Id5;
            pb.Id6 = this.Id6;
            pb.Id7 = this.Id7;

            return pb;
        }
    }
}
