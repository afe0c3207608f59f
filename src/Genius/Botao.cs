/*
 * A clickable colored pad that plays a sound and shows its lit texture for a fixed number of
 * frames. Acender starts a countdown, Update runs it down once per frame and sets Aceso from it,
 * and Draw picks the texture from Aceso. Pressionado reports a new left click inside Area.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Genius
{
    public class Botao
    {
        public String Nome;
        Texture2D Imagem, ImagemP;
        SoundEffect Som;
        Rectangle Area;

        public bool Aceso = false;
        int AcesoTimer = 0;

        /// <summary>
        /// Loads three assets from one name: the plain texture, the lit texture with suffix P and
        /// the sound with suffix S.
        /// </summary>
        public Botao(String nome, Rectangle area, ContentManager content)
        {
            Imagem = content.Load<Texture2D>(nome);
            ImagemP = content.Load<Texture2D>(nome + "P");
            Som = content.Load<SoundEffect>(nome + "S");

            Nome = nome;
            Area = area;
        }

        public void Update()
        {
            if (AcesoTimer > 0)
            {
                Aceso = true;

                AcesoTimer--;
            }
            else Aceso = false;
        }

        /// <summary>
        /// True only on the frame the left button goes down, so MSCache must hold the previous
        /// frame's state. The comparisons are strict, so a click on the rectangle's edge does not
        /// count.
        /// </summary>
        public bool Pressionado(MouseState MSCache)
        {
            MouseState MS = Mouse.GetState();
            if (MS.X > Area.X && MS.X < Area.X + Area.Width &&
                MS.Y > Area.Y && MS.Y < Area.Y + Area.Height &&
                MS.LeftButton == ButtonState.Pressed && MSCache.LeftButton == ButtonState.Released)
            {
                return true;
            }
            else return false;
        }

        public void Acender()
        {
            Som.Play();
            // With one Update per frame, the pad stays lit for 30 frames.
            AcesoTimer = 30; 
        }

        public void Draw(ref SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Aceso ? ImagemP : Imagem, Area, Color.White);
        }
    }
}
