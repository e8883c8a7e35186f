/*
 * A piece of text read from a picture, tagged with its kind, such as barcode, price or brand.
 */
using System;

namespace NorvoFen.Domain.Model
{
    public class PictureText
    {
        public PictureText(string text, TextType type = TextType.UNKNOWN)
        {
            this.Text = text;
            this.Type = type;
        }

        public string Text { get; set; }

        public TextType Type { get; set; }

        public enum TextType
        {
            UNKNOWN,
            BARCODE,
            PRICE,
            PRODUCTNAME,
            DESCRIPTION,
            WEIGHT,
            BRAND,
            UNITPRICE
        }

        /// <summary>
        /// Formatting or concatenating gives only the text, so the type is lost.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
