/*
 * A name-to-frame lookup filled by the loader; one sheet can absorb another's frames.
 */
using System.Collections.Generic;

namespace OkraglaFortuna
{
   
    public class SpriteSheet
    {
        private readonly IDictionary<string, SpriteFrame> spriteList;

        public SpriteSheet()
        {
            this.spriteList = new Dictionary<string, SpriteFrame>();
        }

        public void Add(string name, SpriteFrame sprite)
        {
            this.spriteList.Add(name, sprite);
        }

        public void Add(SpriteSheet otherSheet)
        {
            // Uses Dictionary.Add, so a name that is already present throws ArgumentException.
            foreach (var sprite in otherSheet.spriteList)
                this.spriteList.Add(sprite);
        }

        public bool IsExist(string sprite)
        {
            return this.spriteList.ContainsKey(sprite);
        }

        public SpriteFrame Sprite(string sprite)
        {
            // Throws KeyNotFoundException for an unknown name; call IsExist first when a name may
            // be missing.
            return this.spriteList[sprite];
        }
    }
}
