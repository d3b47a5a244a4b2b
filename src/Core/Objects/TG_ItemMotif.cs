/*
 * Pairs a motif id with a texture string and converts it to and from the PbItemMotif message by
 * copying both fields directly.
 */
using Msg;

namespace Core.Objects
{
    public class TG_ItemMotif
    {
        public int Id;
        public string Texture;

        public TG_ItemMotif()
        {
        }

        public static TG_ItemMotif Create(PbItemMotif pb)
        {
            TG_ItemMotif motif = new TG_ItemMotif();
            motif.Id = pb.Id;
            motif.Texture = pb.Texture;

            return motif;
        }

        public PbItemMotif ToPb()
        {
            PbItemMotif pb = new PbItemMotif();
            pb.Id = this.Id;
            pb.Texture = this.Texture;

            return pb;
        }

    }
}
