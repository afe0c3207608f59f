/*
 * A fixed-size circular queue of color names. Coloca writes at Fim and Retira reads at Primeiro,
 * each index wrapping from MAX-1 back to 0, and Sucesso reports whether the call took effect.
 */
using System;

namespace Genius
{
    public class Fila
    {
        const int MAX = 50;
        String[] FilaCores = new String[MAX];

        int Primeiro = 0;
        int Fim = 0;

        public Fila()
        {
            Primeiro = 0;
            Fim = 0;
        }

        /// <summary>
        /// Only resets the indices; old strings stay in the array and are overwritten later.
        /// </summary>
        public void Cria()
        {
            Primeiro = 0;
            Fim = 0;
        }
        public bool Vazia()
        {
            if (Fim == Primeiro)
                return true;
            else
                return false;
        }
        /// <summary>
        /// One slot always stays empty so that a full queue can be told apart from an empty one,
        /// which leaves room for 49 names. The queue is full when Fim sits just behind Primeiro.
        /// </summary>
        public bool Cheia()
        {
            if (Primeiro - Fim == 1 || (Primeiro == 0 && Fim == MAX - 1))
                return true;
            else
                return false;
        }
        public void Coloca(String Cor, ref bool Sucesso)
        {
            if (!Cheia())
            {
                FilaCores[Fim] = Cor;
                if (Fim < MAX - 1) Fim++; else Fim = 0;
                Sucesso = true;
            }
            else
                Sucesso = false;
        }
        /// <summary>
        /// On an empty queue it returns an empty string and sets Sucesso to false.
        /// </summary>
        public String Retira(ref bool Sucesso)
        {
            String Res = "";
            if (!Vazia())
            {
                Res = FilaCores[Primeiro];
                if (Primeiro < MAX - 1) Primeiro++; else Primeiro = 0;
                Sucesso = true;
            }
            else
                Sucesso = false;

            return Res;
        }
    }
}
