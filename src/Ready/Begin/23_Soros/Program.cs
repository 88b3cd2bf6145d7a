/*
 * Simulates a post office queue through a console menu: clients take a ticket to pay a cheque or
 * post a letter, and three windows call them. Main owns two FIFO queues and one ticket counter
 * shared by both. The counter is passed by ref, so every new client gets the next number whatever
 * the service type. Windows 1 and 2 serve only their own queue, while window 3 serves whichever
 * queue head holds the smaller ticket, which is the client who arrived first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace _23_Soros
{
    class Program
    {
        /// <summary>
        /// Prints the options and returns the pressed key's character without waiting for Enter.
        /// </summary>
        static char Menu()
        {
            Console.Clear();
            Console.WriteLine("POSTA");
            Console.WriteLine("0 - Bezár a posta");
            Console.WriteLine("1 - Új ügyfél csekket akar befizetni");
            Console.WriteLine("2 - Új ügyfél levelet akar feladni");
            Console.WriteLine("3 - Sorok listázása");
            Console.WriteLine("4 - 1. ablak ügyfél hívás (csekk)");
            Console.WriteLine("5 - 2. ablak ügyfél hívás (levél)");
            Console.WriteLine("6 - 3. ablak ügyfél hívás (csekk+levél)");
            return Console.ReadKey().KeyChar;
        }

        /// <summary>
        /// The client gets the counter's current value, then the shared counter advances; e.g. with
        /// usS = 5 this client gets 5 and the next client of either type gets 6.
        /// </summary>
        static void ÚjCsekk(Queue<int> csS, ref int usS)
        {
            Console.WriteLine("Ön a csekk befizetést választotta");
            Console.WriteLine("Az ön sorszáma: {0}", usS);
            csS.Enqueue(usS++);
        }

        static void ÚjLevél(Queue<int> lS, ref int usS)
        {
            Console.WriteLine("Ön a levél feladást választotta");
            Console.WriteLine("Az ön sorszáma: {0}", usS);
            lS.Enqueue(usS++);
        }

        /// <summary>
        /// Enumerating a Queue lists tickets front to back without removing them.
        /// </summary>
        static void Listáz(Queue<int> csS, Queue<int> lS)
        {
            Console.Write("Levél feladásra várakozók:");
            foreach (int i in lS)
            {
                Console.Write(i + " ");
            }
            Console.WriteLine();
            Console.Write("Csekk befizetésre várakozók:");
            foreach (int i in csS)
            {
                Console.Write(i + " ");
            }
        }

        static void ÜgyfélAblak1(Queue<int> csS)
        {
            Console.WriteLine("1. Ablak - Csekk befizetés");
            // An empty queue is checked first because Dequeue on an empty Queue throws
            // InvalidOperationException.
            if (csS.Count() > 0)
            {
                Console.WriteLine("Kérjük a következő ügyfelet: {0}", csS.Dequeue());
            } else
            {
                Console.WriteLine("Nincs várakozó ügyfél");
            }
        }

        static void ÜgyfélAblak2(Queue<int> lS)
        {
            Console.WriteLine("2. Ablak - Levél feladás");
            if (lS.Count() > 0)
            {
                Console.WriteLine("Kérjük a következő ügyfelet: {0}", lS.Dequeue());
            }
            else
            {
                Console.WriteLine("Nincs várakozó ügyfél");
            }
        }

        static void ÜgyfélAblak3(Queue<int> csS, Queue<int> lS)
        {
            if (csS.Count > 0 && lS.Count > 0)
            {
                // Both queues draw from one counter, so the heads never tie; e.g. cheque head 3
                // and letter head 4 serves cheque 3.
                if (csS.Peek() < lS.Peek())
                {
                    Console.WriteLine("Kérjük a következő ügyfelet (csekk befizetés): {0}", csS.Dequeue());
                } else
                {
                    Console.WriteLine("Kérjük a következő ügyfelet: {0}", lS.Dequeue());
                }
            } else
            {
                // With one queue empty, the other, non-empty queue is served directly.
                if (csS.Count == 0 && lS.Count == 0)
                {
                    Console.WriteLine("Nincs várakozó ügyfél (üres a posta)");
                } else if (csS.Count == 0)
                {
                    Console.WriteLine("Kérjük a következő ügyfelet (levél): {0}", lS.Dequeue());
                } else
                {
                    Console.WriteLine("Kérjük a következő ügyfelet (csekk): {0}", csS.Dequeue());
                }
            }
        }

        static void Main(string[] args)
        {
            Queue<int> csS = new Queue<int>();
            Queue<int> lS = new Queue<int>();
            int usS = 1;
            char kc;
            do
            {
                kc = Menu();
                Console.Clear();
                switch (kc)
                {
                    case '1':
                        ÚjCsekk(csS, ref usS);
                        break;
                    case '2':
                        ÚjLevél(lS, ref usS);
                        break;
                    case '3':
                        Listáz(csS, lS);
                        break;
                    case '4':
                        ÜgyfélAblak1(csS);
                        break;
                    case '5':
                        ÜgyfélAblak2(lS);
                        break;
                    case '6':
                        ÜgyfélAblak3(csS, lS);
                        break;
                    default:
                        break;
                }
                // Waits for a key without echoing it so the result stays visible until Menu clears
                // the screen; this also happens after choosing 0 and for unlisted keys.
                Console.ReadKey(true);
            } while (kc != '0');
        }
    }
}
