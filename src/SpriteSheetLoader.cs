/*
 * Builds SpriteSheet objects from an image plus a text file that lists the frames. One Load reads
 * both files from the Android assets and throws on any malformed row. The other loads the texture
 * through the content pipeline, still reads the data file from the assets, and silently skips rows
 * with the wrong field count. MultiLoad repeats the first Load over numbered sheets and merges the
 * results. All frames of one loaded sheet share the single texture created for it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace OkraglaFortuna
{
   
    public class SpriteSheetLoader
    {
        private readonly ContentManager contentManager;
        /// <summary>
        /// The device on which textures from asset streams are created.
        /// </summary>
        private readonly GraphicsDevice graphicsDevice;

        public SpriteSheetLoader(ContentManager contentManager, GraphicsDevice graphicsDevice)
        {
            this.contentManager = contentManager;
            this.graphicsDevice = graphicsDevice;
        }

        /// <summary>
        /// Formats indexes 0 to numSheets-1 into the name: "ui{0}.png" with 2 gives ui0.png and
        /// ui1.png. A frame name found in two sheets makes the merge throw, and numSheets 0 returns
        /// an empty sheet.
        /// </summary>
        public SpriteSheet MultiLoad(string imageResourceFormat, int numSheets)
        {
            var fullSpriteSheet = new SpriteSheet();
            for (int i = 0; i < numSheets; i++)
            {
                var imageResourceId = string.Format(imageResourceFormat, i);
                var currentSheet = this.Load(imageResourceId);

                fullSpriteSheet.Add(currentSheet);
            }

            return fullSpriteSheet;
        }

        public SpriteSheet Load(string imageResource)
        {
            // The data file sits next to the image with a .txt extension: "ui/menu.png" pairs with
            // "ui/menu.txt".
            var dataFileName = Path.ChangeExtension(imageResource, "txt");


            Stream fileStream = Game.Activity.Assets.Open(imageResource);
            // The texture is fully built from the stream before the stream is disposed.
            Texture2D texture = Texture2D.FromStream(this.graphicsDevice, fileStream);
            fileStream.Dispose();



            var dataLines = this.ReadDataFile(dataFileName);
            var spriteSheet = new SpriteSheet();
            // Blank lines (a lone \r of a CRLF file among them) and lines starting with # are
            // skipped. Every other line is name;rotated;x;y;w;h;sizeW;sizeH;pivotX;pivotY, where
            // rotated is 1 for true.
            var frameRows = dataLines
                .Where(row => !string.IsNullOrWhiteSpace(row) && !row.StartsWith("#"))
                .Select(row => row.Split(';'));

            foreach (var frameRow in frameRows)
            {

                // A single malformed row throws, and the whole sheet fails to load.
                if (frameRow.Length != 10)
                {
                    throw new InvalidDataException(
                        "Incorrect format data in spritesheet data file");
                }
                // Only 1 means rotated, and int.Parse throws on text that is not a number. The
                // integer fields use the current culture and the pivots the invariant one, so
                // pivots are written with a dot, as in 0.5.
                bool isRotated = int.Parse(frameRow[1]) == 1;
                var name = frameRow[0];
                var srcRect = new Rectangle(
                    int.Parse(frameRow[2]),
                    int.Parse(frameRow[3]),
                    int.Parse(frameRow[4]),
                    int.Parse(frameRow[5]));
                var size = new Vector2(int.Parse(frameRow[6]), int.Parse(frameRow[7]));
                var point = new Vector2(
                      float.Parse(frameRow[8], CultureInfo.InvariantCulture),
                      float.Parse(frameRow[9], CultureInfo.InvariantCulture));

                var sprite = new SpriteFrame(texture, srcRect, size, point, isRotated);
                spriteSheet.Add(name, sprite);
            }
            return spriteSheet;
        }



        /// <summary>
        /// The texture is loaded through the content pipeline by asset name, while the data file is
        /// opened from the assets as file + ".txt"; "menu" reads menu.txt.
        /// </summary>
        public SpriteSheet Load(string file, Game game)
        {
            string dataFileName = file + ".txt";

            var texture = game.Content.Load<Texture2D>(file);

            var dataLines = this.ReadDataFile(dataFileName);

            var spriteSheet = new SpriteSheet();
            // Only truly empty lines are filtered. A lone \r left by a CRLF file splits into one
            // field and is dropped by the length check below, as is any other row without exactly
            // 10 fields.
            var frameRows = dataLines
                .Where(row => !string.IsNullOrEmpty(row) && !row.StartsWith("#"))
                .Select(row => row.Split(';'));

            foreach (var frameRow in frameRows)
            {
                if (frameRow.Length == 10)
                {
                    bool isRotated = int.Parse(frameRow[1]) == 1;
                    var name = frameRow[0];
                    var srcRect = new Rectangle(
                        int.Parse(frameRow[2]),
                        int.Parse(frameRow[3]),
                        int.Parse(frameRow[4]),
                        int.Parse(frameRow[5]));
                    var size = new Vector2(int.Parse(frameRow[6]), int.Parse(frameRow[7]));
                    var point = new Vector2(
                        float.Parse(frameRow[8], CultureInfo.InvariantCulture),
                        float.Parse(frameRow[9], CultureInfo.InvariantCulture));

                    var sprite = new SpriteFrame(texture, srcRect, size, point, isRotated);
                    spriteSheet.Add(name, sprite);
                }

            }
            return spriteSheet;
        }

        /// <summary>
        /// Reads the whole asset into memory, decodes it with Encoding.Default and splits on \n
        /// only. CRLF files therefore keep a trailing \r on each line, which ends up on the pivotY
        /// field; float.Parse accepts it as trailing white space.
        /// </summary>
        private string[] ReadDataFile(string dataFile)
        {
            using (var stream = new MemoryStream())
            {
                using (Stream f = Game.Activity.Assets.Open(dataFile))
                {
                    f.CopyTo(stream);
                    return System.Text.Encoding.Default.GetString(stream.ToArray()).Split('\n');
                }
            }
        }
    }
}
